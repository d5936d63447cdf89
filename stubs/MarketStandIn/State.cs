// Stand-in state store (for the marketplace sites' server-side data): market-seed.json holds one section
// per site ("mercari", "rakuma", "yahoo"); each site module registers how to load its section and what to
// dump for /_state.
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Unicode;

static class State
{
    public static string SeedPath;
    // camelCase JSON over public fields; absent values are left out of /_state.
    public static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web)
    {
        IncludeFields = true, WriteIndented = true, DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        Encoder = JavaScriptEncoder.Create(UnicodeRanges.All)
    };
    static readonly Dictionary<string, (Action<JsonNode> load, Func<object> dump)> sites = new();

    // load gets the site's seed section (null when the seed has none).
    public static void Add(string site, Action<JsonNode> load, Func<object> dump) => sites[site] = (load, dump);

    public static T Load<T>(JsonNode section) where T : new() => section == null ? new T() : section.Deserialize<T>(Json);

    public static void Reset(string seed = null)
    {
        var root = JsonNode.Parse(seed ?? File.ReadAllText(SeedPath));
        Images.Clear();
        foreach (var (name, site) in sites) site.load(root?[name]);
    }

    public static string Dump() => JsonSerializer.Serialize(sites.ToDictionary(s => s.Key, s => s.Value.dump()), Json);
}
