// Stand-in for auctions.yahoo.co.jp (the sell form with its category picker, the preview and done pages, and
// the category page /sell/jp/show/topsubmit) with the layout and locators of /work/shared/market-pages.md §3.
// Closing dates are offered as the program writes them, "M月dd日 (ddd)" in the current culture. Listed photos
// are kept under /img/ on the same host.
using System.Text.Json;
using static Market;

static partial class Market
{
    static partial void MapYahoo(WebApplication app) => Yahoo.Map(app);
}

// Category tree: name → subcategories ({} for a leaf).
class YCat : Dictionary<string, YCat> { }
class YItem
{
    public string Id, Title, Description, Brand, Size, Istatus, LocCd, Payer, Schedule, ClosingYMD, ClosingTime, Salesmode,
        StartPrice, BidOrBuyPrice, BuynowPrice, Created;
    public string[] Category, Ship;
    public List<string> Photos = new();
}
// closingDays: the last closing date offered, in days from today; submitted: the listings made.
class YData
{
    public YCat Categories = new();
    public string[] ClosingTimes = { }, Istatus = { }, LocCd = { }, Sizes = { };
    public int ClosingDays = 14;
    public List<YItem> Submitted = new();
}

static class Yahoo
{
    const string Site = "https://auctions.yahoo.co.jp";
    // Delivery options in their places on the form (button80 clicks them by position).
    static readonly string[] Otegaru = { "ヤフネコ!ネコポス", "ヤフネコ!宅急便コンパクト", "ヤフネコ!宅急便", "ゆうパケット（おてがる版）", "ゆうパック（おてがる版）" };
    static readonly string[][] Others = { new[] { "クリックポスト", "定形郵便", "定形外郵便", "レターパックプラス" },
        new[] { "レターパックライト", "ゆうメール", "ゆうパック", "宅急便（ヤマト）" }, new[] { "飛脚宅配便（佐川）" } };
    static readonly string[] Days = { "1〜2日", "2〜3日", "3〜7日" };
    static YData D;
    /// <summary>
    /// A single draft is shared by every client until the next preview or submit, where Yahoo keeps
    /// a listing in progress per signed-in user.
    /// </summary>
    static YItem draft;
    static long nextId;

    static IResult Page(string title, string body) => Html(title + " - ヤフオク!", "", body);

    public static void Map(WebApplication app)
    {
        State.Add("yahoo", n =>
        {
            D = State.Load<YData>(n);
            draft = null;
            nextId = D.Submitted.Select(i => long.TryParse(i.Id?[1..], out var x) ? x : 0).DefaultIfEmpty(1000000000).Max() + 1;
        }, () => D);
        var g = app.MapGroup("/").RequireHost("auctions.yahoo.co.jp");
        g.MapGet("/sell/jp/show/topsubmit", () => Page("出品するカテゴリの選択",
            "<div><h1>出品するカテゴリの選択</h1><a href=\"#\" id=\"acMdCateChange\">カテゴリを選択する</a></div>" +
            Picker("location.href='/jp/show/submit?category='+encodeURIComponent(P.join(' > '));")));
        g.MapGet("/jp/show/submit", SubmitForm);
        g.MapPost("/sell/jp/show/preview", (Delegate)Preview);
        g.MapPost("/sell/jp/show/submit", () =>
        {
            if (draft == null) return Page("エラー", "<p>出品内容がありません</p>");
            var i = draft;
            draft = null;
            i.Created = Now();
            D.Submitted.Add(i);
            nextId++;
            // The listing is only appended to Submitted, so no auction runs here: it never takes
            // bids and never closes at ClosingYMD and ClosingTime.
            return Page("出品完了", $"<div id=\"done\"><h1>出品が完了しました</h1><p>オークションID: <span id=\"aID\">{i.Id}</span></p></div>");
        });
        g.MapGet("/img/{name}", (HttpContext c) => Results.Bytes(Images.Get(Site + c.Request.Path), "image/jpeg"));
    }

    // The category picker after the form: #acMdCateChange opens it at the top level, a click on an li of
    // #acMdCateList shows that category's subcategories there, #acMdCateDecide runs decide with the path P.
    static string Picker(string decide) =>
        "<div id=\"acMdCate\" style=\"display:none\"><div>カテゴリを選択</div><div id=\"acMdCatePath\"></div><ul id=\"acMdCateList\"></ul>" +
        "<button type=\"button\" id=\"acMdCateDecide\">このカテゴリに決定</button></div>" +
        $"<script>var C={JsonSerializer.Serialize(D.Categories)},P=[];" +
        "function cate(p){var n=C;p.forEach(function(k){n=n[k];});P=p;document.getElementById('acMdCatePath').textContent=p.join(' > ');" +
        "var u=document.getElementById('acMdCateList');u.innerHTML='';Object.keys(n).forEach(function(k){var l=document.createElement('li');" +
        "l.textContent=k;l.onclick=function(){cate(p.concat([k]));};u.appendChild(l);});}" +
        "document.getElementById('acMdCateChange').onclick=function(){document.getElementById('acMdCate').style.display='block';cate([]);return false;};" +
        $"document.getElementById('acMdCateDecide').onclick=function(){{document.getElementById('acMdCate').style.display='none';{decide}}};</script>";

    // §3.1 sell form; ?category= a path from the category page (0: none yet).
    static IResult SubmitForm(HttpContext c)
    {
        var cat = c.Request.Query["category"].ToString();
        if (cat == "0") cat = "";
        string Opts(IEnumerable<string> o) => string.Concat(o.Select(x => $"<option>{H(x)}</option>"));
        string Sel(string attrs, IEnumerable<string> o) => $"<select {attrs}><option value=\"\">選択してください</option>{Opts(o)}</select>";
        string Label(string type, string name, string value, string text, string attrs = "") =>
            $"<label><input type=\"{type}\" name=\"{name}\" value=\"{H(value)}\"{attrs}>{H(text)}</label>";
        string Li(string m, string attrs = "") => "<li>" + Label("checkbox", "ship", m, m, attrs) + "</li>";
        var dates = Enumerable.Range(0, D.ClosingDays + 1).Select(d => DateTime.Now.AddDays(d)).Select(d => d.ToString("M月dd日") + " (" + d.ToString("ddd") + ")");
        var body = "<form id=\"auction\" method=\"post\" action=\"/sell/jp/show/preview\" enctype=\"multipart/form-data\" " +
            "onsubmit=\"this.Description.value=document.getElementById('rteEditorComposition0').contentDocument.getElementById('0').innerText\"><div>" +
            "<section><div id=\"imageUpload\">" + string.Concat(Enumerable.Repeat("<input type=\"file\" name=\"ImageFile\" accept=\"image/*\">", 10)) + "</div>" +
            $"<div>カテゴリ <span id=\"cateName\">{H(cat)}</span> <a href=\"#\" id=\"acMdCateChange\">カテゴリを変更</a><input type=\"hidden\" name=\"category\" value=\"{H(cat)}\"></div>" +
            "<div>タイトル <input type=\"text\" id=\"fleaTitleForm\" name=\"Title\"></div>" +
            "<div>商品説明 <iframe id=\"rteEditorComposition0\" srcdoc=\"<body><div id='0' contenteditable='true' style='min-height:4em'></div></body>\"></iframe>" +
            "<textarea name=\"Description\" hidden></textarea></div></section>" +
            "<section><div>ブランド <input type=\"text\" id=\"brand_line_text\" name=\"brand\"></div>" +
            $"<div>サイズ {Sel("id=\"item_spec_size_selected\" name=\"size\"", D.Sizes)}</div><div>商品の状態 {Sel("name=\"istatus\"", D.Istatus)}</div>" +
            $"<div>個数 1</div><div>発送元の地域 {Sel("name=\"loc_cd\"", D.LocCd)}</div>" +
            "<div>送料負担 " + Label("radio", "shipping", "seller", "出品者", " checked") + Label("radio", "shipping", "buyer", "落札者", " data-rapid_p=\"126\"") + "</div></section>" +
            "<div><div><section><div>おてがる配送</div><div><ul>" +
            string.Concat(Otegaru.Select((m, n) => Li(m, $" data-delivery-id=\"{112 + n}\"" + (n == 0 ? " checked" : "")))) + "</ul></div></section></div></div>" +
            "<div><section><div><div><dl class=\"Overhead__body js-expand-body is-close\"><dt>その他の配送方法</dt><dd><div>" +
            string.Concat(Others.Select(u => "<ul>" + string.Concat(u.Select(m => Li(m))) + "</ul>")) + "</div></dd></dl></div></div></section></div>" +
            "<div><div>発送までの日数</div><div>" + string.Concat(Days.Select((d, n) => Label("radio", "shipschedule", d, d, n == 0 ? " checked" : ""))) + "</div></div>" +
            $"<section>終了日時 <select id=\"ClosingYMD\" name=\"ClosingYMD\">{Opts(dates)}</select><select id=\"ClosingTime\" name=\"ClosingTime\">{Opts(D.ClosingTimes)}</select></section>" +
            "<section><div>販売形式と価格</div><div>価格は税込みで入力します</div><div><div>販売形式</div><div>" +
            Label("radio", "salesmode", "auction", "オークション", " checked") + Label("radio", "salesmode", "buynow", "フリマ（定額）") + "</div></div>" +
            "<div><div>開始価格 <input type=\"text\" id=\"auc_StartPrice\" name=\"StartPrice\"></div>" +
            "<div>販売価格 <input type=\"text\" id=\"auc_BidOrBuyPrice_buynow\" name=\"BidOrBuyPrice_buynow\"></div>" +
            "<div><dl><dt onclick=\"this.nextSibling.hidden=false\">即決価格を設定する</dt><dd hidden><input type=\"text\" id=\"auc_BidOrBuyPrice\" name=\"BidOrBuyPrice\"></dd></dl></div></div>" +
            "<input type=\"submit\" value=\"確認する\"></section></div></form>";
        return Page("出品", body + Picker("var t=P.join(' > ');document.getElementById('auction').category.value=t;document.getElementById('cateName').textContent=t;"));
    }

    // 確認する: the form becomes the draft shown for confirmation; its photos are stored under the draft's ID.
    static async Task<IResult> Preview(HttpContext c)
    {
        // Nothing is validated: any empty field becomes null and the preview still shows. Yahoo's
        // form reports a missing title, category or price instead.
        var f = await c.Request.ReadFormAsync();
        string F(string k) => f[k].ToString() is var v && v != "" ? v : null;
        var i = draft = new YItem
        {
            Id = "x" + nextId, Category = F("category")?.Split(" > "), Title = F("Title"), Description = F("Description")?.Replace("\r\n", "\n"),
            Brand = F("brand"), Size = F("size"), Istatus = F("istatus"), LocCd = F("loc_cd"), Payer = F("shipping") == "buyer" ? "落札者" : "出品者",
            Ship = f["ship"].ToArray(), Schedule = F("shipschedule"), ClosingYMD = F("ClosingYMD"), ClosingTime = F("ClosingTime"),
            Salesmode = F("salesmode") == "buynow" ? "フリマ（定額）" : "オークション", StartPrice = F("StartPrice"), BidOrBuyPrice = F("BidOrBuyPrice"),
            BuynowPrice = F("BidOrBuyPrice_buynow")
        };
        foreach (var file in f.Files.Where(x => x.Length > 0))
        {
            using var ms = new MemoryStream();
            await file.CopyToAsync(ms);
            var url = $"{Site}/img/{i.Id}_{i.Photos.Count + 1}.jpg";
            Images.Put(url, ms.ToArray());
            i.Photos.Add(url);
        }
        var rows = new[] { ("カテゴリ", string.Join(" > ", i.Category ?? new string[0])), ("タイトル", i.Title), ("商品説明", i.Description),
            ("販売形式", i.Salesmode), ("価格", i.Salesmode == "オークション" ? i.StartPrice : i.BuynowPrice), ("終了日時", i.ClosingYMD + " " + i.ClosingTime) };
        return Page("出品内容の確認", "<div><h1>出品内容の確認</h1><table>" + string.Concat(rows.Select(r => $"<tr><th>{r.Item1}</th><td>{H(r.Item2)}</td></tr>")) +
            "</table><div>" + string.Concat(i.Photos.Select(p => $"<img src=\"{p}\" width=\"80\">")) + "</div>" +
            "<form method=\"post\" action=\"/sell/jp/show/submit\"><button type=\"submit\" id=\"auc_preview_submit_up\">出品する</button></form></div>");
    }
}
