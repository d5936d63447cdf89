// Stand-in for fril.jp and item.fril.jp (Rakuma seller pages: sell list with tabs, new item, edit, delete, item
// page, purchases) with the layout and locators of /work/shared/market-pages.md §2. Photos live on img.fril.jp.
using System.Text;
using static Market;

static partial class Market
{
    static partial void MapRakuma(WebApplication app) => Rakuma.Map(app);
}

class RItem
{
    public string Id, Name, Detail, Size, Brand, Status, Carriage, DeliveryMethod, DeliveryArea, DeliveryDate, RequestRequired, State, Updated;
    public string[] Category;
    public int Price;
    public int[] Counts;
    public List<string> Photos = new();
}
class RBrand { public string Alphabet, Katakana; }
class RBuy { public string Id, Name; }
class RPurchases { public List<RBuy> Buying = new(), Bought = new(); }
// carriage: posted value (shown on the item page) → option text.
class RVocab
{
    public Dictionary<string, Dictionary<string, string[]>> Categories = new();
    public string[] Sizes = { }, Statuses = { }, Areas = { }, Dates = { };
    public Dictionary<string, string> Carriage = new();
    public List<RBrand> Brands = new();
}
// State is selling, trading or sold; pageSize > 0 puts the cards past the first batch behind もっと見る.
class RData { public int PageSize; public RVocab Vocab = new(); public List<RItem> Items = new(); public RPurchases Purchases = new(); }

static class Rakuma
{
    const string PhotoUrl = "https://img.fril.jp/img/", ItemUrl = "https://item.fril.jp/";
    // more(b) moves the next hidden batch in before the button and drops the button after the last one;
    // tab(id) switches the /sell panes in place (§0.12).
    const string Script = "<script>function more(b){var t=b.parentNode.querySelector('template');t.replaceWith(t.content);" +
        "if(!b.parentNode.querySelector('template'))b.remove();}" +
        "function tab(id){['selling-container','trading-container','sold-container'].forEach(function(p){" +
        "document.getElementById(p).style.display=p==id?'':'none';});return false;}</script>";
    static RData D;

    static RItem Find(string id) => D.Items.Find(i => i.Id == id);
    static IResult Page(string title, string body, int status = 200) => Html(title + " | ラクマ", "", "<div class=\"header\">ラクマ</div>" + body + Script, status);
    static IResult NotFound() => Page("エラー", "<div>ページが見つかりません</div>", 404);
    static string F(IFormCollection f, string k) => f[k].ToString();
    // body/div[2]/div/div/div/div holds the tab list first (G:344, G:418).
    static string Shell(string tabs, string panes) => $"<div><div><div><div><div><ul class=\"nav nav-tabs\">{tabs}</ul>{panes}</div></div></div></div></div>";

    /// <summary>
    /// No route here asks for a sign-in or checks who owns an item, while Rakuma's seller pages
    /// (sell list, new item, edit, delete, purchases) need a logged-in account.
    /// </summary>
    public static void Map(WebApplication app)
    {
        State.Add("rakuma", n => D = State.Load<RData>(n), () => D);
        var g = app.MapGroup("/").RequireHost("fril.jp");
        g.MapGet("/sell", Sell);
        g.MapGet("/mypage", () => Page("マイページ", "<div>マイページ</div>"));
        g.MapGet("/buy", Buy);
        g.MapGet("/item/new", () => Form(new RItem(), "/item"));
        g.MapPost("/item", (HttpContext c) => Save(c, null));
        g.MapGet("/item/{id}/edit", (string id) => Find(id) is RItem i ? Form(i, $"/item/{id}/edit") : NotFound());
        g.MapPost("/item/{id}/edit", (HttpContext c, string id) => Save(c, Find(id)));
        g.MapGet("/item/{id}/delete", (string id) => { D.Items.RemoveAll(i => i.Id == id); return Results.Redirect("/sell?is_new=0"); });
        app.MapGet("/{id}", Item).RequireHost("item.fril.jp");
    }

    // §2.1 sell list: three panes of cards, newest update first. ?is_new=0 shows every selling card at once.
    static IResult Sell(HttpContext c)
    {
        bool all = c.Request.Query["is_new"] == "0";
        string Pane(string state)
        {
            var cards = D.Items.Where(i => i.State == state).OrderByDescending(i => i.Updated ?? "", StringComparer.Ordinal).Select(Card).ToList();
            int size = D.PageSize > 0 && !(all && state == "selling") ? D.PageSize : Math.Max(1, cards.Count);
            var sb = new StringBuilder(string.Concat(cards.Take(size)));
            for (int k = size; k < cards.Count; k += size) sb.Append($"<template>{string.Concat(cards.Skip(k).Take(size))}</template>");
            if (cards.Count > size) sb.Append($"<button type=\"button\" id=\"{state}-container_button\" onclick=\"more(this)\">もっと見る</button>");
            return $"<div id=\"{state}-container\"{(state == "selling" ? "" : " style=\"display:none\"")}>{sb}</div>";
        }
        string Tab(string pane, string text) => $"<li><a href=\"#{pane}\" onclick=\"return tab('{pane}-container')\">{text}</a></li>";
        return Page("出品した商品", Shell(Tab("selling", "出品中") + Tab("trading", "取引中") + Tab("sold", "売却済み"), Pane("selling") + Pane("trading") + Pane("sold")));
    }

    static string Card(RItem i) =>
        $"<div class=\"media\"><a href=\"{ItemUrl}{i.Id}\">{(i.Photos.Count > 0 ? $"<img src=\"{H(i.Photos[0])}\" width=\"60\">" : "")}</a>" +
        $"<div class=\"media-body\"><h4 class=\"media-heading\">{H(i.Name)}</h4><p>{Yen(i.Price)}</p><ul>" +
        string.Concat(new[] { "閲覧", "いいね", "コメント" }.Select((t, n) => $"<li>{t} <span class=\"item-action-count\">{(i.Counts?.Length > n ? i.Counts[n] : 0)}</span></li>")) + "</ul>" +
        (i.State == "selling" ? $"<a id=\"ga_click_delete\" href=\"https://fril.jp/item/{i.Id}/delete\" onclick=\"return confirm('この商品を削除しますか？')\">削除</a>" : "") + "</div></div>";

    // §2.5 purchases: /buy lists those in progress, its second tab navigates to the bought ones.
    static IResult Buy(HttpContext c)
    {
        var done = c.Request.Query["tab"] == "done";
        var cards = (done ? D.Purchases.Bought : D.Purchases.Buying).Select(b =>
            $"<div class=\"media\"><a href=\"{ItemUrl}{b.Id}\"></a><div class=\"media-body\"><h4 class=\"media-heading\">{H(b.Name)}</h4></div></div>");
        return Page("購入した商品", Shell("<li><a href=\"/buy\">購入中</a></li><li><a href=\"/buy?tab=done\">購入済み</a></li>", $"<div>{string.Concat(cards)}</div>"));
    }

    // §2.4 item page; the category, size and brand rows pair one th with one td.
    static IResult Item(string id)
    {
        var i = Find(id);
        if (i == null) return NotFound();
        var rows = new[] { ("サイズ", H(string.IsNullOrEmpty(i.Size) ? "なし" : i.Size)), ("ブランド", H(i.Brand)), ("商品の状態", H(i.Status)),
            ("配送料の負担", H(i.Carriage)), ("配送方法", H(i.DeliveryMethod)), ("発送元の地域", H(i.DeliveryArea)), ("発送までの日数", H(i.DeliveryDate)) }
            .Prepend(("カテゴリー", string.Join(" &gt; ", (i.Category ?? new string[0]).Select(x => $"<a href=\"/category\">{H(x)}</a>"))));
        return Page(i.Name, "<div><div><div><div>ホーム &gt; 商品</div><div><div>サイド</div><div><div><article><div>" +
            $"<div id=\"photoFrame\">{string.Concat(i.Photos.Select(p => $"<img src=\"{H(p)}\" width=\"120\">"))}</div><div><section>" +
            $"<div><h1 class=\"item__name\">{H(i.Name)}</h1></div><div><p class=\"item__value\">{Yen(i.Price)}</p></div>" +
            $"<div class=\"item__description\"><div>商品の説明</div><div style=\"white-space:pre-wrap\">{H(i.Detail)}</div></div>" +
            $"<div>いいね {i.Counts?.ElementAtOrDefault(1)}・コメント {i.Counts?.ElementAtOrDefault(2)}</div>" +
            $"<div><div><div><table>{string.Concat(rows.Select(r => $"<tr><th>{r.Item1}</th><td>{r.Item2}</td></tr>"))}</table></div></div></div>" +
            "</section></div></div></article></div></div></div></div></div></div>");
    }

    // §2.2 new item form, also the prefilled edit form (§2.3). Category, size and brand are chosen in the
    // modals below it; #confirm copies #delivery_method's text into the posted field and shows #submit.
    static IResult Form(RItem s, string action)
    {
        var v = D.Vocab;
        string Sel(string id, IEnumerable<(string value, string text)> o, string cur) => $"<select id=\"{id}\" name=\"{id}\"><option value=\"\">選択してください</option>" +
            string.Concat(o.Select(x => $"<option value=\"{H(x.value)}\"{(x.value == cur ? " selected" : "")}>{H(x.text)}</option>")) + "</select>";
        IEnumerable<(string, string)> Same(IEnumerable<string> o) => o.Select(x => (x, x));
        string Pick(string id, string field, string text, string cur) =>
            $"<div id=\"{id}_name\" onclick=\"op('select-{id}')\">{H(string.IsNullOrEmpty(cur) ? text : cur)}</div><input type=\"hidden\" name=\"{field}\" value=\"{H(cur)}\">";
        string Modal(string id, string field, string inner) =>
            $"<div id=\"select-{id}\" class=\"modal\" data-f=\"{field}\" data-l=\"{id}_name\" hidden><div class=\"modal-header\"><button type=\"button\" class=\"close\">×</button></div>{inner}</div>";
        var tree = string.Concat(v.Categories.Select(c1 => $"<div class=\"panel list-group\"><a href=\"#\">{H(c1.Key)}</a><div class=\"sub\" hidden>" +
            string.Concat(c1.Value.Select(c2 => $"<div class=\"list-group-item\"><a href=\"#\">{H(c2.Key)}</a><div class=\"leaf\" hidden>" +
                string.Concat(c2.Value.Select(c3 => $"<a href=\"#\" data-v=\"{H(c1.Key + ">" + c2.Key + ">" + c3)}\">{H(c3)}</a> ")) + "</div></div>")) + "</div></div>"));
        var method = string.IsNullOrEmpty(s.DeliveryMethod) ? "選択してください" : s.DeliveryMethod;
        var body = $"<div><form id=\"item-form\" method=\"post\" action=\"{action}\" enctype=\"multipart/form-data\">" +
            $"<div>{string.Concat(Enumerable.Repeat("<input type=\"file\" id=\"image_tmp\" name=\"image_tmp[]\" accept=\"image/*\">", 10))}</div>" +
            $"<div>商品名 <input type=\"text\" id=\"name\" name=\"name\" value=\"{H(s.Name)}\"></div><div>商品の説明 <textarea id=\"detail\" name=\"detail\">{H(s.Detail)}</textarea></div>" +
            Pick("category", "category", "カテゴリーを選択", s.Category == null ? "" : string.Join(">", s.Category)) +
            Pick("size", "size", "サイズを選択", s.Size) + Pick("brand", "brand", "ブランドを選択", s.Brand) +
            $"<div>商品の状態 {Sel("status", Same(v.Statuses), s.Status)}</div><div>配送料の負担 {Sel("carriage", v.Carriage.Select(x => (x.Key, x.Value)), s.Carriage)}</div>" +
            $"<div>配送方法 <div id=\"delivery_method\">{H(method)}</div><input type=\"hidden\" name=\"delivery_method\" value=\"{H(s.DeliveryMethod)}\"></div>" +
            $"<div>発送元の地域 {Sel("delivery_area", Same(v.Areas), s.DeliveryArea)}</div><div>発送までの日数 {Sel("delivery_date", Same(v.Dates), s.DeliveryDate)}</div>" +
            $"<div>購入申請 {Sel("request_required", Same(new[] { "なし", "あり" }), s.RequestRequired ?? "なし")}</div>" +
            $"<div>販売価格 <input type=\"text\" id=\"sell_price\" name=\"sell_price\" value=\"{(s.Id == null ? "" : s.Price)}\"></div>" +
            "<button type=\"button\" id=\"confirm\" onclick=\"var m=document.getElementById('delivery_method').innerText;if(m!='選択してください')f.delivery_method.value=m;" +
            "document.getElementById('confirm-panel').hidden=false;\">確認する</button>" +
            "<div id=\"confirm-panel\" hidden>この内容で出品しますか？<button type=\"submit\" id=\"submit\">出品する</button></div></form></div>" +
            Modal("category", "category", tree) +
            Modal("size", "size", $"<div id=\"search_size_menu_1\">{string.Concat(v.Sizes.Select(x => $"<a href=\"#\" data-v=\"{H(x)}\">{H(x)}</a> "))}</div>") +
            Modal("brand", "brand", "<input type=\"text\" id=\"brand-search-text\" oninput=\"flt()\"><div class=\"brand-all-list\">" + string.Concat(v.Brands.Select(b =>
                $"<a href=\"#\" data-v=\"{H(b.Katakana ?? b.Alphabet)}\"><span class=\"brand-alphabet-name\">{H(b.Alphabet)}</span> <span class=\"brand-katakana-name\">{H(b.Katakana)}</span></a> ")) + "</div>");
        // op opens a modal with its levels closed and the brand filter cleared; a click on a data-v link
        // chooses it and closes the modal, on another link opens the level below it.
        var script = "<script>var f=document.getElementById('item-form');" +
            "function op(id){var m=document.getElementById(id);m.querySelectorAll('.sub,.leaf').forEach(function(x){x.hidden=true;});" +
            "var s=document.getElementById('brand-search-text');s.value='';flt();m.hidden=false;}" +
            "function flt(){var q=document.getElementById('brand-search-text').value.toLowerCase();" +
            "document.querySelectorAll('.brand-all-list a').forEach(function(a){a.hidden=q!=''&&a.textContent.toLowerCase().indexOf(q)<0;});}" +
            "document.addEventListener('click',function(e){var m=e.target.closest('.modal');if(!m)return;" +
            "if(e.target.classList.contains('close')){m.hidden=true;return;}var a=e.target.closest('a');if(!a)return;e.preventDefault();" +
            "if(a.dataset.v==null){a.nextElementSibling.hidden=false;return;}" +
            "f[m.dataset.f].value=a.dataset.v;document.getElementById(m.dataset.l).textContent=a.dataset.v;m.hidden=true;});</script>";
        return Page(s.Id == null ? "出品する" : "商品の編集", body + script);
    }

    // Submit of the new item form (302 /sell?is_new=1) or of the edit form (302 https://fril.jp/sell?is_new=0).
    // Posted photos become img.fril.jp/img/{id}/l/{n}.jpg; an edit without photos keeps the old ones.
    static async Task<IResult> Save(HttpContext c, RItem i)
    {
        // Fields are stored as posted with nothing required: an empty name or category is kept,
        // and a price that is not a whole number becomes 0. Rakuma's form instead refuses a
        // listing without a name or a price.
        if (c.Request.Path.Value.EndsWith("/edit") && i == null) return NotFound();
        var f = await c.Request.ReadFormAsync();
        bool create = i == null;
        // A new item always starts as selling, and no route moves it to trading or sold. Those two
        // panes show only what the seed data puts there, whereas on Rakuma an item moves on once
        // it is bought.
        i ??= new RItem { Id = Guid.NewGuid().ToString("N"), State = "selling", Counts = new[] { 0, 0, 0 } };
        i.Name = F(f, "name"); i.Detail = F(f, "detail").Replace("\r\n", "\n");
        i.Category = F(f, "category").Split('>', StringSplitOptions.RemoveEmptyEntries);
        i.Size = F(f, "size"); i.Brand = F(f, "brand"); i.Status = F(f, "status"); i.Carriage = F(f, "carriage");
        i.DeliveryMethod = F(f, "delivery_method"); i.DeliveryArea = F(f, "delivery_area"); i.DeliveryDate = F(f, "delivery_date");
        i.RequestRequired = F(f, "request_required"); i.Price = int.TryParse(F(f, "sell_price"), out var p) ? p : 0; i.Updated = Now();
        var files = f.Files.Where(x => x.Length > 0).ToList();
        if (files.Count > 0) i.Photos.Clear();
        foreach (var file in files)
        {
            using var ms = new MemoryStream();
            await file.CopyToAsync(ms);
            var url = $"{PhotoUrl}{i.Id}/l/{i.Photos.Count + 1}.jpg?{DateTimeOffset.Now.ToUnixTimeSeconds()}";
            Images.Put(url, ms.ToArray());
            i.Photos.Add(url);
        }
        if (!create) return Results.Redirect("https://fril.jp/sell?is_new=0");
        D.Items.Insert(0, i);
        return Results.Redirect("/sell?is_new=1");
    }
}
