// Stand-in for the marketplace sites the program drives (jp.mercari.com, fril.jp, item.fril.jp,
// auctions.yahoo.co.jp), their photo hosts and chromedriver.storage.googleapis.com. A small HTTP proxy
// tunnels CONNECT for those hosts to this server's own TLS port; pages are rendered from an in-memory
// state seeded from stubs/market-seed.json; the admin port serves /_state and /_reset.
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;

static partial class Market
{
    // Hosts the proxy lets through (the certificate made by market-setup.sh names the same ones).
    public static readonly string[] Hosts = { "jp.mercari.com", "static.mercdn.net", "fril.jp", "item.fril.jp",
        "img.fril.jp", "auctions.yahoo.co.jp", "chromedriver.storage.googleapis.com" };
    static readonly SemaphoreSlim gate = new(1);

    // Site modules (Mercari.cs, Rakuma.cs, Yahoo.cs) each implement one of these: they map their routes on a
    // group with RequireHost(host) and register their seed section with State.Add.
    static partial void MapMercari(WebApplication app);
    static partial void MapRakuma(WebApplication app);
    static partial void MapYahoo(WebApplication app);

    static int Env(string name, int value) => int.TryParse(Environment.GetEnvironmentVariable(name), out var v) ? v : value;

    static void Main()
    {
        int proxy = Env("MARKET_PROXY_PORT", 3128), admin = Env("MARKET_ADMIN_PORT", 5080), tls = Env("MARKET_TLS_PORT", 5443);
        // The stubs folder: the first parent of the binary that holds market-seed.json.
        var dir = Environment.GetEnvironmentVariable("MARKET_DIR") ?? AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "market-seed.json")) && Path.GetDirectoryName(dir.TrimEnd('/')) is string up) dir = up;
        State.SeedPath = Environment.GetEnvironmentVariable("MARKET_SEED") ?? Path.Combine(dir, "market-seed.json");
        var certs = Path.Combine(dir, "MarketStandIn", "certs");
        var cert = X509Certificate2.CreateFromPemFile(Path.Combine(certs, "server.pem"), Path.Combine(certs, "server.key"));

        var builder = WebApplication.CreateBuilder();
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.WebHost.ConfigureKestrel(k =>
        {
            k.Listen(IPAddress.Loopback, tls, l => l.UseHttps(cert));
            k.Listen(IPAddress.Loopback, admin);
        });
        var app = builder.Build();
        // One request at a time: the state has no other locking.
        app.Use(async (c, next) => { await gate.WaitAsync(); try { await next(); } finally { gate.Release(); } });

        var local = app.MapGroup("/").RequireHost("127.0.0.1", "localhost");
        local.MapGet("/_state", () => Results.Text(State.Dump(), "application/json"));
        // GET or empty POST reloads the seed file; a POST body is taken as the whole seed instead.
        local.MapMethods("/_reset", new[] { "GET", "POST" }, async (HttpContext c) =>
        {
            var body = await new StreamReader(c.Request.Body).ReadToEndAsync();
            State.Reset(body.Trim() == "" ? null : body);
            return Results.Text(State.Dump(), "application/json");
        });
        Images.Map(app);
        MapChromedriver(app);
        MapMercari(app);
        MapRakuma(app);
        MapYahoo(app);
        State.Reset();

        _ = Proxy(proxy, tls, admin);
        Console.WriteLine($"market stand-in: proxy 127.0.0.1:{proxy}, https 127.0.0.1:{tls}, admin http://127.0.0.1:{admin}/_state");
        app.Run();
    }

    // Page helpers shared by the site modules.
    public static string H(object s) => WebUtility.HtmlEncode(s?.ToString() ?? "");
    public static string Yen(int price) => "¥" + price.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
    public static string Now() => DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff");
    public static IResult Html(string title, string head, string body, int status = 200) =>
        Results.Content($"<!DOCTYPE html><html lang=\"ja\"><head><meta charset=\"utf-8\"><title>{H(title)}</title>{head}</head><body>{body}</body></html>",
            "text/html; charset=utf-8", Encoding.UTF8, status);

    // chromedriver.storage.googleapis.com: LATEST_RELEASE_{major} answers the local chromedriver's version
    // and /{version}/chromedriver_win32.zip holds the local chromedriver binary as chromedriver.exe.
    static string driverVersion;
    static byte[] driverZip;
    static void MapChromedriver(WebApplication app)
    {
        var g = app.MapGroup("/").RequireHost("chromedriver.storage.googleapis.com");
        g.MapGet("/{name}", (string name) => name.StartsWith("LATEST_RELEASE") ? Results.Text(DriverVersion()) : Results.NotFound());
        g.MapGet("/{version}/chromedriver_win32.zip", () =>
        {
            if (driverZip == null)
            {
                var ms = new MemoryStream();
                using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                    zip.CreateEntryFromFile(Environment.GetEnvironmentVariable("MARKET_CHROMEDRIVER") ?? "/usr/bin/chromedriver", "chromedriver.exe", CompressionLevel.Fastest);
                driverZip = ms.ToArray();
            }
            return Results.Bytes(driverZip, "application/zip");
        });
    }

    static string DriverVersion()
    {
        if (driverVersion != null) return driverVersion;
        driverVersion = Environment.GetEnvironmentVariable("MARKET_CHROMEDRIVER_VERSION");
        if (driverVersion == null)
        {
            // "ChromeDriver 156.0.8078.149 (…)"
            using var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(
                Environment.GetEnvironmentVariable("MARKET_CHROMEDRIVER") ?? "chromedriver", "--version") { RedirectStandardOutput = true });
            driverVersion = p.StandardOutput.ReadToEnd().Split(' ')[1];
        }
        return driverVersion;
    }

    // The proxy: CONNECT host:port goes to the TLS port, an absolute-form plain request to the admin
    // port (Kestrel takes absolute-form targets and dispatches by Host); other hosts get 403.
    static async Task Proxy(int port, int tls, int http)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        while (true) _ = Tunnel(await listener.AcceptTcpClientAsync(), tls, http);
    }

    static async Task Tunnel(TcpClient client, int tls, int http)
    {
        using var _ = client;
        try
        {
            var s = client.GetStream();
            var buf = new byte[16384];
            int n = 0, end;
            while ((end = Encoding.ASCII.GetString(buf, 0, n).IndexOf("\r\n\r\n")) < 0)
            {
                int r = await s.ReadAsync(buf, n, buf.Length - n);
                if (r == 0 || (n += r) == buf.Length) return;
            }
            var line = Encoding.ASCII.GetString(buf, 0, end).Split("\r\n")[0].Split(' ');
            bool connect = line[0] == "CONNECT";
            var host = connect ? line[1].Split(':')[0] : new Uri(line[1]).Host;
            if (!Hosts.Contains(host))
            {
                await s.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 403 Forbidden\r\nContent-Length: 0\r\nConnection: close\r\n\r\n"));
                return;
            }
            using var up = new TcpClient();
            await up.ConnectAsync(IPAddress.Loopback, connect ? tls : http);
            var u = up.GetStream();
            if (connect)
            {
                await s.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n"));
                await u.WriteAsync(buf.AsMemory(end + 4, n - end - 4));
            }
            else await u.WriteAsync(buf.AsMemory(0, n));
            await Task.WhenAny(s.CopyToAsync(u), u.CopyToAsync(s));
        }
        catch (Exception) { }
    }
}
