// Stand-in for the marketplace photo hosts (static.mercdn.net, img.fril.jp): photos posted through the sell
// forms are kept in memory under their URL; any other *.jpg path (the seed's photos) gets a small JPEG.
static class Images
{
    public static readonly string[] Hosts = { "static.mercdn.net", "img.fril.jp" };
    // An 8x8 grey baseline JPEG.
    public static readonly byte[] Jpeg = Convert.FromBase64String(
        "/9j/4AAQSkZJRgABAQAAAQABAAD/2wBDAAEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQH/" +
        "wAALCAAIAAgBAREA/8QAFAABAAAAAAAAAAAAAAAAAAAACv/EABQQAQAAAAAAAAAAAAAAAAAAAAD/2gAIAQEAAD8ASA//2Q==");
    static readonly Dictionary<string, byte[]> files = new();

    static string Key(string url) { var u = new Uri(url); return u.Host + u.AbsolutePath; }
    public static void Put(string url, byte[] bytes) => files[Key(url)] = bytes;
    public static byte[] Get(string url) => files.TryGetValue(Key(url), out var b) ? b : Jpeg;
    public static void Clear() => files.Clear();

    public static void Map(WebApplication app) =>
        app.MapGet("/{**path}", (HttpContext c) => c.Request.Path.Value.EndsWith(".jpg")
            ? Results.Bytes(Get("https://" + c.Request.Host.Host + c.Request.Path), "image/jpeg")
            : Results.NotFound()).RequireHost(Hosts);
}
