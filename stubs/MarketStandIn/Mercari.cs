// Stand-in for jp.mercari.com (seller pages: listings, trades, user page, item, sell, edit, transaction)
// with the layout and locators of /work/shared/market-pages.md §1. Photos live on static.mercdn.net (Images.cs).
using System.Text;
using System.Text.Json;
using static Market;

static partial class Market
{
    static partial void MapMercari(WebApplication app) => Mercari.Map(app);
}

class MItem
{
    public string Id, Seller, Name, Description, Brand, Size, Condition, Payer, Method, Area, Days, Status, Created, Updated;
    public string[] Category;
    public int Price, Likes, Comments;
    public List<int> PriceEdits;   // each price the edit page saved, in order
    public List<string> Photos = new();
    public MTrade Transaction;
}
class MTrade { public string State, Purchased, Rating; public MBuyer Buyer; public List<MChat> Chat = new(); public bool Rakuraku; public MQr Qr; }
class MBuyer { public string Zip, Name; public string[] Address; }
class MChat { public string From, Text; }
class MQr { public bool Issued; public string SizeId, ItemName; }
class MBrand { public string Name, Alias; }
class MVocab
{
    public Dictionary<string, Dictionary<string, string[]>> Categories = new();
    public string[] Sizes = { }, Conditions = { }, Payers = { }, Methods = { }, Areas = { }, Days = { };
    public List<MBrand> Brands = new();
}
// Items without a seller are the signed-in user's (userId); pageSize 0 puts every item on one page.
class MData { public string UserId; public int PageSize; public MVocab Vocab = new(); public List<MItem> Items = new(); }

static class Mercari
{
    const string Site = "https://jp.mercari.com", PhotoUrl = "https://static.mercdn.net/item/detail/orig/photos/";
    const string Style = "<style>mer-list-item,mer-text,mer-list,mer-heading,mer-textarea,mer-item-thumbnail{display:block}</style>";
    // post(action, body) posts synchronously to {this page}/{action}; dlg(label, fn) shows the one dialog button.
    const string Script = "<script>function post(a,d){var x=new XMLHttpRequest();x.open('POST',location.pathname.replace(/\\/$/,'')+'/'+a,false);" +
        "x.setRequestHeader('Content-Type','application/x-www-form-urlencoded');x.send(d||'');}" +
        "function dlg(t,fn){if(document.querySelector('[data-testid=dialog-action-button]'))return;var d=document.createElement('div');" +
        "d.setAttribute('data-testid','dialog-action-button');var b=document.createElement('button');b.type='button';b.textContent=t;b.onclick=fn;" +
        "d.appendChild(b);document.body.appendChild(d);}</script>";
    static MData D;
    static long nextId;

    static MItem Find(string id) => D.Items.Find(i => i.Id == id);
    static bool Mine(MItem i) => string.IsNullOrEmpty(i.Seller);
    static bool OnSale(MItem i) => i.Status is "on_sale" or "suspended";
    static IEnumerable<MItem> Newest(Func<MItem, bool> f) => D.Items.Where(f).OrderByDescending(i => i.Created ?? "", StringComparer.Ordinal);
    static IResult Page(string title, string body, int status = 200) => Html(title + " - メルカリ", Style, body + Script, status);
    static IResult Error() => Page("エラー", "<div id=\"__next\"><main id=\"my-page-main-content\">エラーが発生しました</main></div>", 404);
    static string F(IFormCollection f, string k) => f[k].ToString();

    public static void Map(WebApplication app)
    {
        State.Add("mercari", n =>
        {
            D = State.Load<MData>(n);
            nextId = D.Items.Select(i => long.TryParse(i.Id[1..], out var x) ? x : 0).DefaultIfEmpty(0).Max() + 1;
        }, () => D);
        // No sign-in or session is checked on any route, and every page acts for D.UserId. The
        // real site requires a logged-in account for these seller pages.
        var g = app.MapGroup("/").RequireHost("jp.mercari.com");
        g.MapGet("/", () => Results.Redirect("/mypage"));
        foreach (var p in new[] { "/mypage", "/mypage/listings" }) g.MapGet(p, Listings);
        g.MapGet("/mypage/listings/in_progress", (HttpContext c) => Trades(c, false));
        g.MapGet("/mypage/listings/completed", (HttpContext c) => Trades(c, true));
        g.MapGet("/u/{user}", UserPage);
        g.MapGet("/item/{id}", Item);
        g.MapPost("/item/{id}/suspend", (string id) => Suspend(id, "/item/" + id));
        g.MapPost("/item/{id}/delete", (string id) => Delete(id, "/mypage/listings"));
        g.MapGet("/sell/create", SellForm);
        g.MapPost("/sell/create", (Delegate)Create);
        g.MapGet("/sell/edit/{id}", Edit);
        g.MapPost("/sell/edit/{id}", async (HttpContext c, string id) =>
        {
            var i = Find(id);
            // Only the price is taken from the edit form, with no range check, and any other field
            // posted is ignored. The real edit page also changes photos, name, description,
            // category and shipping details.
            if (i != null && int.TryParse(F(await c.Request.ReadFormAsync(), "price"), out var p)) { i.Price = p; i.Updated = Now(); (i.PriceEdits ??= new()).Add(p); }
            return Results.Redirect("/item/" + id);
        });
        g.MapPost("/sell/edit/{id}/suspend", (string id) => Suspend(id, "/sell/edit/" + id));
        g.MapPost("/sell/edit/{id}/delete", (string id) => Delete(id, "/mypage/listings"));
        g.MapGet("/transaction/{id}", Transaction);
        g.MapPost("/transaction/{id}/{action}", TradeAction);
        g.MapGet("/transaction/{id}/rakuraku", Rakuraku);
    }

    // §1.1 listings: on-sale and suspended items, newest first. §1.2/§1.3 trades. §1.4 user page.
    static (List<MItem>, string) Paged(HttpContext c, IEnumerable<MItem> all, string pagerClass)
    {
        var list = all.ToList();
        int size = D.PageSize > 0 ? D.PageSize : Math.Max(1, list.Count), page = int.TryParse(c.Request.Query["page"], out var p) && p > 1 ? p : 1;
        var pager = page * size < list.Count
            ? $"<ul><li class=\"{pagerClass}\"><a href=\"{c.Request.Path}?page={page + 1}\" style=\"display:block\">次へ</a></li></ul>" : "";
        return (list.Skip((page - 1) * size).Take(size).ToList(), pager);
    }

    static IResult Listings(HttpContext c)
    {
        var (items, pager) = Paged(c, Newest(i => Mine(i) && OnSale(i)), "pager-next pager-cell");
        var sb = new StringBuilder();
        foreach (var i in items)
            sb.Append($"<mer-list-item href=\"{Site}/item/{i.Id}/\" data-item-id=\"{i.Id}\"><a href=\"{Site}/item/{i.Id}\">" +
                $"<div class=\"mypage-item-text\">{H(i.Name)}</div><div>{Yen(i.Price)}</div>" +
                (i.Status == "on_sale" ? "<div class=\"item-label awaiting\">出品中</div>" : "<div class=\"item-label stopped\">公開停止中</div>") +
                $"<div>いいね <span class=\"listing-item-count\">{i.Likes}</span> コメント <span class=\"listing-item-count\">{i.Comments}</span></div></a></mer-list-item>");
        return Page("出品した商品", $"<div id=\"__next\"><main id=\"my-page-main-content\"><div id=\"currentListing\">{sb}</div>{pager}</main></div>");
    }

    static IResult Trades(HttpContext c, bool done)
    {
        var (items, pager) = Paged(c, Newest(i => Mine(i) && i.Status == (done ? "sold" : "trading")), "pager-next pager-cell");
        var sb = new StringBuilder();
        foreach (var i in items)
            sb.Append($"<mer-list-item data-item-id=\"{i.Id}\"><a class=\"mypage-item-link has-button\" href=\"{Site}/transaction/{i.Id}\">" +
                $"<div class=\"mypage-item-text\">{H(i.Name)}</div><div>{Yen(i.Price)}</div><div>{H(done ? "取引完了" : i.Transaction?.State)}</div></a>" +
                $"<button type=\"button\" class=\"mypage-relisting-button\" style=\"display:none\" onclick=\"location.href='/sell/create?relist={i.Id}'\">再出品</button></mer-list-item>");
        return Page(done ? "売却済み" : "取引中",
            $"<div id=\"__next\"><main id=\"my-page-main-content\"><div id=\"{(done ? "completed" : "inTransaction")}\">{sb}</div>{pager}</main></div>");
    }

    static IResult UserPage(HttpContext c, string user)
    {
        var (items, pager) = Paged(c, Newest(i => (Mine(i) ? D.UserId : i.Seller) == user && i.Status != "suspended"), "pager-next");
        var boxes = string.Concat(items.Select(i => $"<div class=\"items-box\"><a href=\"{Site}/item/{i.Id}\"><div>{H(i.Name)}</div><div>{Yen(i.Price)}</div></a></div>"));
        return Page(user, $"<div id=\"__next\"><main><section>{boxes}</section>{pager}</main></div>");
    }

    // §1.5 item page.
    static IResult Item(string id)
    {
        var i = Find(id);
        if (i == null) return Error();
        var owner = Mine(i) && OnSale(i)
            ? $"<div><div><form method=\"post\" action=\"/item/{id}/suspend\"><button type=\"submit\">{(i.Status == "on_sale" ? "出品を一旦停止する" : "出品を再開する")}</button></form>" +
              "<button type=\"button\" onclick=\"document.getElementById('delete-modal').hidden=false\">この商品を削除する</button></div></div>" +
              "<aside id=\"delete-modal\" hidden><div><div>この商品を削除してもよろしいですか？</div>" +
              $"<div><form method=\"post\" action=\"/item/{id}/delete\"><button type=\"submit\">削除する</button></form></div></div></aside>"
            : "";
        var cat = i.Category ?? new string[0];
        var f = new List<(string, string)>();
        if (!string.IsNullOrEmpty(i.Brand)) f.Add(("ブランド", i.Brand));
        if (!string.IsNullOrEmpty(i.Size)) f.Add(("商品のサイズ", i.Size));
        f.AddRange(new[] { ("商品の状態", i.Condition), ("配送料の負担", i.Payer), ("配送の方法", i.Method), ("発送元の地域", i.Area), ("発送までの日数", i.Days) });
        // Slot pairs (§1.5): category row, label rows, one empty body, then the rows again as value/label.
        var info = $"<div><span slot=\"title\">カテゴリー</span><div slot=\"body\">{string.Concat(cat.Select(x => $"<a href=\"/search\">{H(x)}</a>"))}</div></div>" +
            string.Concat(f.Select(x => $"<div><span slot=\"title\">{H(x.Item1)}</span><span slot=\"body\">{H(x.Item2)}</span></div>")) + "<span slot=\"body\"></span>" +
            string.Concat(f.Select(x => $"<div><span slot=\"title\">{H(x.Item2)}</span><span slot=\"body\">{H(x.Item1)}</span></div>"));
        var crumb = i.Status == "trading" ? "取引中" : i.Status == "sold" ? "売却済み" : "出品中";
        return Page(i.Name,
            "<div id=\"__next\"><nav><ol><li><a href=\"/\"><span>メルカリ</span></a></li><li><a href=\"/mypage\"><span>マイページ</span></a></li>" +
            $"<li><a href=\"/mypage/listings\"><span>出品した商品 - {crumb}</span></a></li></ol></nav>{owner}" +
            $"<section><div><table><tr><th>出品者</th><td>{H(Mine(i) ? D.UserId : i.Seller)}</td></tr>" +
            $"<tr><th>カテゴリー</th><td>{string.Concat(cat.Select(x => $"<a href=\"/search\"><div>{H(x)}</div></a>"))}</td></tr></table></div><div>" +
            (i.Status is "trading" or "sold" ? "<div class=\"item-stop-badge\">SOLD</div>" : "") +
            $"<div data-testid=\"name\"><h1 class=\"item-name\">{H(i.Name)}</h1></div><div data-testid=\"price\"><span class=\"item-price bold\">{Yen(i.Price)}</span></div>" +
            $"<pre data-testid=\"description\" class=\"item-description-inner\">{H(i.Description)}</pre>" +
            $"<div data-testid=\"vertical-thumbnail-scroll\">{string.Concat(i.Photos.Select(p => $"<mer-item-thumbnail src=\"{H(p)}\"></mer-item-thumbnail>"))}</div>" +
            $"<div id=\"item-info\">{info}</div></div></section></div>");
    }

    static IResult Suspend(string id, string back)
    {
        var i = Find(id);
        if (i != null && OnSale(i)) { i.Status = i.Status == "on_sale" ? "suspended" : "on_sale"; i.Updated = Now(); }
        return Results.Redirect(back);
    }

    static IResult Delete(string id, string back)
    {
        // Any id is removed whatever its seller or status. The real site offers deletion only for
        // the signed-in seller's own items.
        D.Items.RemoveAll(i => i.Id == id);
        return Results.Redirect(back);
    }

    // §1.6 sell form, also the prefilled relist form (?relist={id}). No div[tabindex='-1'] photo button (§9).
    static IResult SellForm(HttpContext c)
    {
        var s = Find(c.Request.Query["relist"]) ?? new MItem();
        var v = D.Vocab;
        var cat = s.Category ?? new string[0];
        string C(int n) => cat.Length > n ? cat[n] : "";
        string Sel(string name, IEnumerable<string> options, string cur) => $"<select name=\"{name}\"><option value=\"\">選択してください</option>" +
            string.Concat(options.Select(o => $"<option{(o == cur ? " selected" : "")}>{H(o)}</option>")) + "</select>";
        string Row(string label, string name, IEnumerable<string> options, string cur) =>
            $"<div><div><div>{label}</div><div name=\"{name}\"><div>{Sel(name, options, cur)}</div></div></div></div>";
        var c2 = v.Categories.GetValueOrDefault(C(0));
        var slots = "<div><input type=\"file\" name=\"photos\" accept=\"image/*\" multiple onchange=\"th()\"></div>" + string.Concat(Enumerable.Range(2, 9).Select(n =>
            $"<div><div class=\"slot\" onclick=\"this.nextSibling.click()\">{n}</div><input type=\"file\" name=\"photos\" accept=\"image/*\" style=\"display:none\" onchange=\"th()\"></div>"));
        var brands = JsonSerializer.Serialize(v.Brands.Select(b => new[] { b.Name, b.Alias }));
        var body = "<div id=\"__next\"><div><div><a href=\"/\">メルカリ</a></div><div><div>" +
            "<form id=\"sell-form\" method=\"post\" action=\"/sell/create\" enctype=\"multipart/form-data\"><div><h2>出品画像</h2></div>" +
            $"<div><div><div><div>最大10枚</div><div><div>{slots}</div></div></div></div>" +
            $"<div id=\"kept\">{string.Concat(s.Photos.Select(p => $"<mer-item-thumbnail src=\"{H(p)}\"></mer-item-thumbnail>"))}</div><div id=\"thumbs\"></div></div>" +
            $"<div><div><div><div>商品名</div><div><div><input type=\"text\" name=\"name\" value=\"{H(s.Name)}\"></div></div></div></div>" +
            $"<div><div><textarea name=\"description\">{H(s.Description)}</textarea></div></div></div>" +
            "<div><div><div><div>カテゴリー</div>" +
            $"<div name=\"category1\"><div>{Sel("category1", v.Categories.Keys, C(0))}</div></div>" +
            $"<div name=\"category2\"><div>{Sel("category2", c2?.Keys ?? Enumerable.Empty<string>(), C(1))}</div></div>" +
            $"<div name=\"category3\"><div>{Sel("category3", c2?.GetValueOrDefault(C(1)) ?? new string[0], C(2))}</div></div></div></div>" +
            $"<div><div name=\"size\">{Sel("size", v.Sizes, s.Size)}</div>" +
            $"<div><input type=\"text\" name=\"brandName\" autocomplete=\"off\" value=\"{H(s.Brand)}\"><div id=\"brand-suggest\"></div></div>" +
            $"<div name=\"itemCondition\">{Sel("itemCondition", v.Conditions, s.Condition)}</div></div></div>" +
            $"<div>{Row("配送料の負担", "shippingPayer", v.Payers, s.Payer)}{Row("配送の方法", "shippingMethod", v.Methods, s.Method)}" +
            $"{Row("発送元の地域", "shippingFromArea", v.Areas, s.Area)}{Row("発送までの日数", "shippingDuration", v.Days, s.Days)}</div>" +
            $"<div><div><div><div>販売価格</div><div><div><input type=\"text\" name=\"price\" inputmode=\"numeric\" value=\"{(s.Id == null ? "" : s.Price)}\"></div></div></div></div></div>" +
            "<div><button type=\"submit\" data-testid=\"list-item-button\" id=\"list-btn\"></button><button type=\"button\">下書きに保存</button></div>" +
            $"<input type=\"hidden\" name=\"relist\" value=\"{H(s.Id)}\"></form></div></div></div></div>";
        // The parser cannot nest buttons, so the inner list button is built here; selects refill on change;
        // brandName shows merActionRow rows; file inputs show one mer-item-thumbnail per file.
        var script = $"<script>var T={JsonSerializer.Serialize(v.Categories)},B={brands},f=document.getElementById('sell-form');" +
            "var b=document.createElement('button');b.type='submit';b.textContent='出品する';document.getElementById('list-btn').appendChild(b);" +
            "function fill(s,o){s.length=1;o.forEach(function(k){s.add(new Option(k,k));});}" +
            "f.category1.onchange=function(){fill(f.category2,Object.keys(T[this.value]||{}));fill(f.category3,[]);};" +
            "f.category2.onchange=function(){fill(f.category3,(T[f.category1.value]||{})[this.value]||[]);};" +
            "f.brandName.oninput=function(){var q=this.value.toLowerCase(),d=document.getElementById('brand-suggest');d.innerHTML='';if(q)B.forEach(function(x){" +
            "var t=x.join(' ');if(t.toLowerCase().indexOf(q)<0)return;var r=document.createElement('div');r.className='merActionRow';r.textContent=t;" +
            "r.onclick=function(){f.brandName.value=x[0];d.innerHTML='';};d.appendChild(r);});};" +
            "function th(){var d=document.getElementById('thumbs');d.innerHTML='';f.querySelectorAll('input[type=file]').forEach(function(i){" +
            "for(var x of i.files){var t=document.createElement('mer-item-thumbnail');t.setAttribute('src',URL.createObjectURL(x));d.appendChild(t);}});}</script>";
        return Page("出品", body + script);
    }

    // Submit: a new on-sale item, newest first; a relist copies the source's photos.
    static async Task<IResult> Create(HttpContext c)
    {
        var f = await c.Request.ReadFormAsync();
        var now = Now();
        // Nothing is required and the price is not range-checked. An empty form lists an on-sale
        // item with no photos at price 0, and unparseable price text also gives 0. The real sell
        // form demands photos, name, category, condition and shipping choices, and limits the
        // price to 300–9,999,999 yen.
        var i = new MItem
        {
            Id = "m" + (nextId++).ToString("D11"), Name = F(f, "name"), Description = F(f, "description").Replace("\r\n", "\n"),
            Category = new[] { F(f, "category1"), F(f, "category2"), F(f, "category3") }.Where(x => x != "").ToArray(),
            Brand = F(f, "brandName"), Size = F(f, "size"), Condition = F(f, "itemCondition"), Payer = F(f, "shippingPayer"),
            Method = F(f, "shippingMethod"), Area = F(f, "shippingFromArea"), Days = F(f, "shippingDuration"),
            Price = int.TryParse(F(f, "price"), out var p) ? p : 0, Status = "on_sale", Created = now, Updated = now
        };
        var photos = (Find(F(f, "relist"))?.Photos ?? new()).Select(Images.Get).ToList();
        foreach (var file in f.Files.Where(x => x.Length > 0))
        {
            using var ms = new MemoryStream();
            await file.CopyToAsync(ms);
            photos.Add(ms.ToArray());
        }
        foreach (var b in photos)
        {
            var url = $"{PhotoUrl}{i.Id}_{i.Photos.Count + 1}.jpg?{DateTimeOffset.Now.ToUnixTimeSeconds()}";
            Images.Put(url, b);
            i.Photos.Add(url);
        }
        D.Items.Insert(0, i);
        return Results.Redirect("/item/" + i.Id);
    }

    // §1.7 edit page: price, suspend, delete. Unknown, deleted or sold ids show the error text.
    static IResult Edit(string id)
    {
        var i = Find(id);
        if (i == null || !Mine(i) || !OnSale(i)) return Error();
        return Page("商品の編集", "<div id=\"__next\"><main id=\"my-page-main-content\"><div id=\"sell-container\"><div><div>" +
            $"<form id=\"edit-form\" method=\"post\" action=\"/sell/edit/{id}\"><div>画像</div><div>{H(i.Name)}</div><div>カテゴリー・状態</div><div>配送</div>" +
            $"<div><div><ul><li><div><div><div><input type=\"text\" name=\"price\" value=\"{i.Price}\"></div></div></div></li><li>販売価格</li></ul></div></div></form>" +
            "<form onsubmit=\"return false\"><div><button type=\"submit\" form=\"edit-form\">変更する</button></div></form>" +
            $"<div testid=\"suspend-button\"><form method=\"post\" action=\"/sell/edit/{id}/suspend\"><button type=\"submit\">" +
            $"{(i.Status == "on_sale" ? "出品を一旦停止する" : "出品を再開する")}</button></form></div>" +
            "<div testid=\"delete-button\"><button type=\"button\" onclick=\"dlg('削除する',function(){post('delete');location.href='/mypage/listings';})\">この商品を削除する</button></div>" +
            "</div></div></div></main></div>");
    }

    // §1.8 transaction page: chat and sidebar always, then only the current state's block.
    static IResult Transaction(string id)
    {
        var i = Find(id);
        var t = i?.Transaction;
        if (t == null) return Error();
        var block = t.State switch
        {
            "発送待ち" => "<div><button type=\"button\" class=\"btn-default btn-red\" onclick=\"post('ship');dlg('OK',function(){location.reload();})\">商品の発送をしたので、発送通知をする</button></div>" +
                (t.Rakuraku ? $"<a class=\"btn-default btn-red\" href=\"/transaction/{id}/rakuraku\">ヤマトの営業所へ持ち込んで発送</a>" : ""),
            "評価待ち" => "<mer-textarea data-testid=\"transaction:evaluation-textarea\" contenteditable=\"true\"></mer-textarea>" +
                "<div><button type=\"button\" onclick=\"dlg('評価する',function(){post('rate','comment='+encodeURIComponent(document.querySelector('mer-textarea').innerText));location.reload();})\">評価を投稿する</button></div>",
            "取引完了" => "<p>取引が完了しました</p><button type=\"button\" data-modal=\"delete-item\" onclick=\"document.getElementById('delete-modal').hidden=false\">この商品を削除する</button>" +
                $"<aside id=\"delete-modal\" hidden><div><div>この商品を削除しますか？</div><div><form method=\"post\" action=\"/transaction/{id}/delete\"><button type=\"submit\">削除する</button></form></div></div></aside>",
            _ => "<p>購入者の受取評価を待っています</p>"
        };
        var b = t.Buyer ?? new MBuyer();
        var address = string.Join("<br>", new[] { b.Zip }.Concat(b.Address ?? new string[0]).Append(b.Name + " 様").Select(H));
        return Page("取引画面", "<div id=\"__next\"><main><div><section><div data-testid=\"transaction:chat\">" +
            string.Concat(t.Chat.Select(m => $"<mer-text data-from=\"{H(m.From)}\">{H(m.Text)}</mer-text>")) +
            "<textarea name=\"chat\"></textarea><div intent=\"secondary\"><button type=\"button\" onclick=\"var t=document.querySelector('[name=chat]');if(t.value){" +
            "post('chat','text='+encodeURIComponent(t.value));var m=document.createElement('mer-text');m.textContent=t.value;t.before(m);t.value='';}\">取引メッセージを送る</button></div></div>" +
            $"{block}</section></div><div id=\"transaction-sidebar\"><mer-list><div>{H(i.Name)}</div><div>{Yen(i.Price)}</div></mer-list><div>" +
            $"<div><span slot=\"title\">購入日時</span><span slot=\"body\">{H(t.Purchased)}</span></div>" +
            $"<div><span slot=\"title\">お届け先</span><span slot=\"body\">{address}</span></div>" +
            $"<div><span slot=\"title\">配送方法</span><span slot=\"body\">{H(i.Method)}</span></div></div></div></main></div>");
    }

    // chat: message appended; ship: 発送待ち → 受取評価待ち; rate: 評価待ち → 取引完了 (sold); delete: sold item removed;
    // rakuraku: QR issued.
    static async Task<IResult> TradeAction(HttpContext c, string id, string action)
    {
        var i = Find(id);
        var t = i?.Transaction;
        if (t == null) return Results.NotFound();
        var f = await c.Request.ReadFormAsync();
        var back = "/transaction/" + id;
        switch (action)
        {
            case "chat": t.Chat.Add(new MChat { From = "seller", Text = F(f, "text") }); break;
            // No action here moves a trade from 受取評価待ち on to 評価待ち; on the real site the buyer's
            // receipt rating does that. Here the 評価待ち block therefore appears only for trades
            // already in that state when the data is loaded.
            case "ship" when t.State == "発送待ち": t.State = "受取評価待ち"; break;
            case "rate" when t.State == "評価待ち": t.State = "取引完了"; t.Rating = F(f, "comment"); i.Status = "sold"; break;
            case "delete" when i.Status == "sold": D.Items.Remove(i); back = "/mypage/listings/completed"; break;
            case "rakuraku": t.Qr = new MQr { Issued = true, SizeId = F(f, "size_id"), ItemName = F(f, "item_name") }; back += "/rakuraku"; break;
        }
        i.Updated = Now();
        return Results.Redirect(back);
    }

    // らくらくメルカリ便 page: size, contents, and the button that issues the QR code.
    static IResult Rakuraku(string id)
    {
        var i = Find(id);
        var t = i?.Transaction;
        if (t == null || !t.Rakuraku) return Error();
        var sizes = new[] { "ネコポス", "宅急便コンパクト", "宅急便" };
        return Page("らくらくメルカリ便", $"<div id=\"__next\"><main><form method=\"post\" action=\"/transaction/{id}/rakuraku\">" +
            $"<div><select name=\"size_id\">{string.Concat(sizes.Select((s, n) => $"<option value=\"{n + 1}\">{s}</option>"))}</select></div>" +
            $"<div><textarea name=\"item_name\">{H(t.Qr?.ItemName ?? i.Name)}</textarea></div>" +
            "<button type=\"submit\" class=\"btn-default btn-red\">配送用の2次元コードを表示する</button></form>" +
            (t.Qr?.Issued == true ? $"<div id=\"qr\">2次元コード発行済み: {H(id)}-{H(t.Qr.SizeId)} {H(t.Qr.ItemName)}</div>" : "") + "</main></div>");
    }
}
