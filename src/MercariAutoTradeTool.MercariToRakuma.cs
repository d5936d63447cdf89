/*
 * Reads the signed-in user's Mercari listings in Chrome through Selenium and copies each listing
 * into dataGridView6, and also picks category, size and brand entries in selection dialogs on an
 * already open page. The button handler pages through the listings and keeps the items showing the
 * awaiting label. It then opens each item and reads its name, description, three category levels,
 * detail fields and price, and rewrites many of those labels to different wording. It downloads
 * the photos under an img folder and adds one grid row per item. textBox48 holds the id of the
 * newest item already fetched, and when it is set the paging stops at that item. setCategory,
 * setSize and setBrand share the same webDriver field: each clicks the entry whose text matches,
 * and on a miss closes its dialog, paints the grid cell yellow and returns false.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.ObjectModel;
using System.Drawing.Drawing2D;
using System.Net;
using System.Drawing.Imaging;
using System.Collections.Generic;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using System.Net.Http;
using System.Web;
using System.Net.Http.Headers;
using Microsoft.Win32;
using System.Threading;
using ClosedXML.Excel;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;

namespace AllInOneAutoMationTool
{
	public partial class MercariAutoTradeTool : Form
	{
		private void button38_Click(object sender, EventArgs e)
		{
			// An empty textBox48 means a full run, so old rows are cleared; otherwise existing
			// rows stay and new items are inserted above them.
			if (textBox48.Text.Length == 0)
			{
				dataGridView6.Rows.Clear();
			}
			// This setting governs the WebClient photo downloads further down, not the Selenium
			// browser.
			ServicePointManager.SecurityProtocol = (SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12);
			// The driver is created on the first click only and then reused, so later clicks drive
			// the same open browser window.
			if (webDriver == null)
			{
				ChromeDriverService chromeDriverService = ChromeDriverService.CreateDefaultService();
				chromeDriverService.HideCommandPromptWindow = true;
				ChromeOptions chromeOptions = new ChromeOptions();
				// Defaults to the current Windows user's standard Chrome profile directory; a
				// non-empty textBox7 replaces it with its own path.
				string userDataDir = "C:/Users/" + Environment.UserName + "/AppData/Local/Google/Chrome/User Data/";
				if (textBox7.Text.Length > 0)
				{
					userDataDir = textBox7.Text;
				}
				chromeOptions.AddArgument("user-data-dir=" + userDataDir);
				chromeOptions.AddArgument("--no-sandbox");
				chromeOptions.AddArgument("--start-maximized");
				webDriver = new ChromeDriver(chromeDriverService, chromeOptions);
			}
			webDriver.Url = "https://jp.mercari.com/mypage/listings";
			List<string> itemUrls = new List<string>();
			bool reachedLastFetched = false;
			while (true)
			{
				// The count is taken once per page, and each item is looked up again by index
				// below instead of holding on to element references.
				int itemCount = webDriver.FindElements(By.TagName("mer-list-item")).Count;
				for (int i = 0; i < itemCount; i++)
				{
					// Reaching the item whose link contains the stored id ends all paging; items
					// before it on this page are already collected, and the rest are skipped.
					if (textBox48.Text.Length > 0 && webDriver.FindElements(By.TagName("mer-list-item"))[i].GetAttribute("href").Contains(textBox48.Text))
					{
						reachedLastFetched = true;
						break;
					}
					try
					{
						// Any exception while reading one item is swallowed, so that item is just
						// left out.
						webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(1.0);
						// A CSS attribute-equals selector needs the class string to be exactly
						// "item-label awaiting", so an extra class on that div would exclude the
						// item.
						if (webDriver.FindElements(By.TagName("mer-list-item"))[i].FindElements(By.CssSelector("div[class='item-label awaiting']")).Count > 0)
						{
							itemUrls.Add(webDriver.FindElements(By.TagName("mer-list-item"))[i].GetAttribute("href"));
						}
					}
					catch
					{
					}
				}
				if (reachedLastFetched)
				{
					break;
				}
				// Paging ends when there is no next-page cell, when the page had no items, or when
				// the next link cannot be read.
				if (webDriver.FindElements(By.CssSelector("li[class='pager-next pager-cell']")).Count <= 0)
				{
					break;
				}
				if (itemCount <= 0)
				{
					break;
				}
				try
				{
					string nextUrl = webDriver.FindElement(By.CssSelector("li[class='pager-next pager-cell']")).FindElement(By.TagName("a")).GetAttribute("href");
					webDriver.Url = nextUrl;
				}
				catch (Exception)
				{
					break;
				}
			}
			// Insertion index for incremental runs: the first scraped item goes to row 0, the
			// second to row 1, and so on, so the site's order is kept above the older rows.
			int newRowIndex = 0;
			for (int j = 0; j < itemUrls.Count; j++)
			{
				webDriver.Url = itemUrls[j];
				string itemId = "";
				string itemName = "";
				string description = "";
				string category1 = "";
				string category2 = "";
				string category3 = "";
				string condition = "";
				string shippingPayer = "";
				string shippingMethod = "";
				string shippingRegion = "";
				string shippingDays = "";
				string price = "";
				string image1 = "";
				string image2 = "";
				string image3 = "";
				string image4 = "";
				string image5 = "";
				string image6 = "";
				string image7 = "";
				string image8 = "";
				string image9 = "";
				string image10 = "";
				string size = "";
				string brand = "";
				string productCode = "";
				try
				{
					// The implicit wait stays at zero for every lookup after this one, so missing
					// elements return at once instead of waiting. Items carrying the stop badge
					// are skipped.
					webDriver.Manage().Timeouts().ImplicitWait = TimeSpan.FromSeconds(0.0);
					if (webDriver.FindElements(By.ClassName("item-stop-badge")).Count > 0)
					{
						continue;
					}
				}
				catch
				{
				}
				itemId = webDriver.Url.Replace("https://jp.mercari.com/item/", "");
				itemId = itemId.Replace("/", "");
				if (webDriver.FindElements(By.ClassName("item-name")).Count > 0)
				{
					itemName = webDriver.FindElement(By.ClassName("item-name")).Text;
					// Takes the first match of one letter, a hyphen and any digits as the product
					// code, so "Coat A-102" gives "A-102". Zero digits also match, so "T-shirt"
					// gives "T-".
					Regex regex = new Regex("[a-zA-Z]{1}-[0-9]*");
					MatchCollection matchCollection = regex.Matches(itemName);
					foreach (Match match in matchCollection)
					{
						productCode = match.Value;
						break;
					}
				}
				if (webDriver.FindElements(By.ClassName("item-description-inner")).Count > 0)
				{
					description = webDriver.FindElement(By.ClassName("item-description-inner")).Text;
				}
				// Absolute XPath to the second row of the detail table, where the anchors a[1] to
				// a[3] hold the three category levels. Any layout change breaks these lookups.
				if (webDriver.FindElements(By.XPath("/html/body/div[1]/section/div[1]/table/tbody/tr[2]/td/a[1]/div")).Count > 0)
				{
					category1 = webDriver.FindElement(By.XPath("/html/body/div[1]/section/div[1]/table/tbody/tr[2]/td/a[1]/div")).Text;
					// Only the listed top-level labels are rewritten; any other text is kept as it
					// is.
					if (category1 == "コスメ・香水・美容")
					{
						category1 = "コスメ/美容";
					}
					else if (category1 == "インテリア・住まい・小物")
					{
						category1 = "インテリア/住まい/日用品";
					}
					else if (category1 == "スポーツ・レジャー")
					{
						category1 = "スポーツ/アウトドア";
					}
					else if (category1 == "家電・スマホ・カメラ")
					{
						category1 = "スマホ/家電/カメラ";
					}
					else if (category1 == "自動車・オートバイ")
					{
						category1 = "自動車/バイク";
					}
				}
				if (webDriver.FindElements(By.XPath("/html/body/div[1]/section/div[1]/table/tbody/tr[2]/td/a[2]/div")).Count > 0)
				{
					category2 = webDriver.FindElement(By.XPath("/html/body/div[1]/section/div[1]/table/tbody/tr[2]/td/a[2]/div")).Text;
					if (category2 == "ヘアケア")
					{
						category2 = "ヘアケア/スタイリング";
					}
					else if (category2 == "靴")
					{
						category2 = "靴/シューズ";
					}
					else if (category2 == "スーツ/フォーマル/ドレス")
					{
						category2 = "フォーマル/ドレス";
					}
					else if (category2 == "浴衣/水着")
					{
						category2 = "水着/浴衣";
					}
					else if (category2 == "その他")
					{
						// The already rewritten first level is put in front: with category1
						// "スポーツ/アウトドア" this gives "スポーツ/アウトドア その他".
						category2 = category1 + " " + category2;
					}
					else if (category2 == "ライト/照明")
					{
						category2 = "ライト/照明/LED";
					}
					else if (category2 == "自動車アクセサリー")
					{
						category2 = "自動車/バイク その他";
					}
					else if (category2 == "小物")
					{
						category2 = "ファッション小物";
					}
					else if (category2 == "日用品/生活雑貨/旅行")
					{
						// This branch assigns category1, so category2 keeps its original text.
						category1 = "インテリア/住まい/日用品";
					}
				}
				if (webDriver.FindElements(By.XPath("/html/body/div[1]/section/div[1]/table/tbody/tr[2]/td/a[3]/div")).Count > 0)
				{
					category3 = webDriver.FindElement(By.XPath("/html/body/div[1]/section/div[1]/table/tbody/tr[2]/td/a[3]/div")).Text;
					if (category3 == "コンディショナー")
					{
						category3 = "コンディショナー/リンス";
					}
					else if (category3 == "スカートスーツ上下")
					{
						category3 = "スーツ";
					}
					else if (category3 == "ロングワンピース")
					{
						category3 = "ロングワンピース/マキシワンピース";
					}
					else if (category3 == "長襦袢/半襦袢")
					{
						category3 = "着物";
					}
					else if (category3 == "iPhone用ケース")
					{
						category3 = "iPhoneケース";
					}
				}
				// Each detail row pairs a body span holding the label with a title span holding
				// the value, matched by the same index k in the two lists. The count is queried
				// again on every pass.
				for (int k = 0; k < webDriver.FindElements(By.CssSelector("span[slot='body']")).Count; k++)
				{
					if (webDriver.FindElements(By.CssSelector("span[slot='body']"))[k].Text == "商品のサイズ")
					{
						size = webDriver.FindElements(By.CssSelector("span[slot='title']"))[k].Text;
						// Both of the largest sizes fold into one value, "XXL~". Sizes not listed
						// here are stored unchanged.
						if (size == "3XL(4L)" || size == "4XL(5L)以上")
						{
							size = "XXL~";
						}
						else if (size == "FREE SIZE")
						{
							size = "FREE / ONESIZE";
						}
						else if (size == "XL(LL)")
						{
							size = "XL";
						}
						else if (size == "XS(SS)")
						{
							size = "~XS";
						}
					}
					else if (webDriver.FindElements(By.CssSelector("span[slot='body']"))[k].Text == "商品の状態")
					{
						condition = webDriver.FindElements(By.CssSelector("span[slot='title']"))[k].Text;
					}
					else if (webDriver.FindElements(By.CssSelector("span[slot='body']"))[k].Text == "配送料の負担")
					{
						shippingPayer = webDriver.FindElements(By.CssSelector("span[slot='title']"))[k].Text;
						// Besides the wording, the half-width parentheses become full-width ones.
						if (shippingPayer == "送料込み(出品者負担)")
						{
							shippingPayer = "送料込み（出品者が負担）";
						}
						else if (shippingPayer == "着払い(購入者負担)")
						{
							shippingPayer = "着払い（購入者が負担）";
						}
					}
					else if (webDriver.FindElements(By.CssSelector("span[slot='body']"))[k].Text == "配送の方法")
					{
						shippingMethod = webDriver.FindElements(By.CssSelector("span[slot='title']"))[k].Text;
						if (shippingMethod == "らくらくメルカリ便")
						{
							shippingMethod = "かんたんラクマパック(ヤマト運輸)";
						}
						else if (shippingMethod == "ゆうメール")
						{
							shippingMethod = "ゆうメール元払い";
						}
						else if (shippingMethod == "レターパック")
						{
							shippingMethod = "レターパックライト";
						}
						else if (shippingMethod == "普通郵便(定形、定形外)")
						{
							shippingMethod = "普通郵便";
						}
						else if (shippingMethod == "クロネコヤマト")
						{
							shippingMethod = "ヤマト宅急便";
						}
						else if (shippingMethod == "ゆうパック")
						{
							shippingMethod = "ゆうパック元払い";
						}
					}
					else if (webDriver.FindElements(By.CssSelector("span[slot='body']"))[k].Text == "発送元の地域")
					{
						shippingRegion = webDriver.FindElements(By.CssSelector("span[slot='title']"))[k].Text;
					}
					else if (webDriver.FindElements(By.CssSelector("span[slot='body']"))[k].Text == "発送までの日数")
					{
						shippingDays = webDriver.FindElements(By.CssSelector("span[slot='title']"))[k].Text;
						if (shippingDays == "1~2日で発送")
						{
							shippingDays = "支払い後、1～2日で発送";
						}
						else if (shippingDays == "2~3日で発送")
						{
							shippingDays = "支払い後、2～3日で発送";
						}
						else if (shippingDays == "4~7日で発送")
						{
							shippingDays = "支払い後、4～7日で発送";
						}
					}
					else if (webDriver.FindElements(By.CssSelector("span[slot='body']"))[k].Text == "ブランド")
					{
						brand = webDriver.FindElements(By.CssSelector("span[slot='title']"))[k].Text;
					}
				}
				if (webDriver.FindElements(By.CssSelector("span[class='item-price bold']")).Count > 0)
				{
					price = webDriver.FindElement(By.CssSelector("span[class='item-price bold']")).Text;
					// Drops the first character, the currency sign, and all commas, so "¥1,980"
					// becomes "1980".
					price = price.Substring(1).Replace(",", "");
				}
				// Polls with no pause for up to one minute for the thumbnail strip to appear. With
				// the zero implicit wait, each poll returns immediately.
				DateTime oTime = DateTime.Now.AddMinutes(1);
				while (webDriver.FindElements(By.CssSelector("div[data-testid='vertical-thumbnail-scroll']")).Count == 0)
				{
					if (DateTime.Now >= oTime) break;
				}
				// A page that never shows its photos is skipped.
				if (webDriver.FindElements(By.CssSelector("div[data-testid='vertical-thumbnail-scroll']")).Count == 0)
				{
					continue;
				}
				WebClient webClient = new WebClient();
				IWebElement thumbnailContainer = webDriver.FindElement(By.CssSelector("div[data-testid='vertical-thumbnail-scroll']"));
				ReadOnlyCollection<IWebElement> thumbnails = thumbnailContainer.FindElements(By.TagName("mer-item-thumbnail"));
				int imageIndex = 1;
				List<string> imagePaths = new List<string>();
				// The client is disposed even when a download throws.
				using (webClient)
				foreach (IWebElement thumbnail in thumbnails)
				{
					string src = thumbnail.GetAttribute("src");
					if (src != "" && src != null)
					{
						// With no code found in the name, the item id names both the folder and
						// the files.
						if (productCode == "")
						{
							productCode = itemId;
						}
						// Files go to <current dir>\img\<code>\<code>_<n>.jpg, and the grid gets
						// the path relative to img, which starts with a backslash.
						string imageDir = Environment.CurrentDirectory + "\\img\\" + productCode;
						if (!Directory.Exists(imageDir))
						{
							Directory.CreateDirectory(imageDir);
						}
						string imageFile = imageDir + "\\" + productCode + "_" + imageIndex + ".jpg";
						imagePaths.Add("\\" + productCode + "\\" + productCode + "_" + imageIndex + ".jpg");
						// n counts only thumbnails that have a src, so the numbers stay
						// consecutive. A failed download is not caught and ends the whole handler,
						// leaving the rows added so far.
						webClient.DownloadFile(src, imageFile);
						imageIndex++;
					}
				}
				// Only the first ten paths reach the grid; any further photos are downloaded but
				// not recorded.
				if (imagePaths.Count > 0)
				{
					image1 = imagePaths[0];
				}
				if (imagePaths.Count > 1)
				{
					image2 = imagePaths[1];
				}
				if (imagePaths.Count > 2)
				{
					image3 = imagePaths[2];
				}
				if (imagePaths.Count > 3)
				{
					image4 = imagePaths[3];
				}
				if (imagePaths.Count > 4)
				{
					image5 = imagePaths[4];
				}
				if (imagePaths.Count > 5)
				{
					image6 = imagePaths[5];
				}
				if (imagePaths.Count > 6)
				{
					image7 = imagePaths[6];
				}
				if (imagePaths.Count > 7)
				{
					image8 = imagePaths[7];
				}
				if (imagePaths.Count > 8)
				{
					image9 = imagePaths[8];
				}
				if (imagePaths.Count > 9)
				{
					image10 = imagePaths[9];
				}
				// An incremental run puts the new listings at the top in the site's order, newest
				// first, while a full run appends. The last column is the row count before adding
				// plus one, so with 5 rows the new row gets 6.
				if (textBox48.Text.Length > 0)
				{
					checked
					{
						dataGridView6.Rows.Insert(newRowIndex++, true, itemId, itemName, description, category1, category2, category3, size, brand, condition, shippingPayer, shippingMethod, shippingRegion, shippingDays, price, image1, image2, image3, image4, image5, image6, image7, image8, image9, image10, dataGridView6.Rows.Count + 1);
					}
				}
				else
				{
					checked
					{
						// A full run appends, so rows keep the site's order from the newest
						// listing down.
						dataGridView6.Rows.Add(true, itemId, itemName, description, category1, category2, category3, size, brand, condition, shippingPayer, shippingMethod, shippingRegion, shippingDays, price, image1, image2, image3, image4, image5, image6, image7, image8, image9, image10, dataGridView6.Rows.Count + 1);
					}
				}
			}
			if (dataGridView6.Rows.Count > 0)
			{
				// Row 0 holds the newest item after either kind of run, and its id (column 1)
				// becomes the stop marker that the next incremental run looks for in item links.
				textBox48.Text = dataGridView6.Rows[0].Cells[1].Value.ToString();
			}
			MessageBox.Show("出品中商品の取得が完了しました。");
		}

		/// <summary>
		/// Expects the select-category dialog to be open, and walks three levels, clicking the
		/// entry whose text equals each cell's value. The cell of the first level that does not
		/// match turns yellow. Returns true only if all three levels match.
		/// </summary>
		private bool setCategory(DataGridViewCell cell1, DataGridViewCell cell2, DataGridViewCell cell3)
		{
			string category1 = cell1.Value.ToString();
			string category2 = cell2.Value.ToString();
			string category3 = cell3.Value.ToString();
			bool result = false;
			ReadOnlyCollection<IWebElement> panels = null;
			ReadOnlyCollection<IWebElement> subPanels = null;
			ReadOnlyCollection<IWebElement> links = null;
			// Takes every div under the dialog. Only those whose class is exactly "panel
			// list-group" are top-level panels, and each is compared by its first link's text.
			panels = webDriver.FindElement(By.Id("select-category")).FindElements(By.TagName("div"));
			int lastPanel = panels.Count - 1;
			int i = 0;
			while (i <= lastPanel)
			{
				if (panels[i].GetAttribute("class") == "panel list-group" && panels[i].FindElements(By.TagName("a"))[0].Text == category1)
				{
					panels[i].FindElements(By.TagName("a"))[0].Click();
					result = true;
					// The two-second pause lets the panel expand before its nested divs are read
					// as the second level.
					Thread.Sleep(2000);
					subPanels = panels[i].FindElements(By.TagName("div"))[0].FindElements(By.TagName("div"));
					break;
				}
				if (subPanels != null)
				{
					break;
				}
				i++;
			}
			// A miss at any level closes the dialog before returning, so the caller can see which
			// level failed from the yellow cell.
			if (!result)
			{
				webDriver.FindElement(By.Id("select-category")).FindElement(By.ClassName("close")).Click();
				cell1.Style.BackColor = Color.Yellow;
				return false;
			}
			if (subPanels != null && (links == null))
			{
				result = false;
				int lastSubPanel = subPanels.Count - 1;
				int j = 0;
				while (j <= lastSubPanel)
				{
					if (subPanels[j].FindElements(By.TagName("a"))[0].Text == category2)
					{
						subPanels[j].FindElements(By.TagName("a"))[0].Click();
						result = true;
						Thread.Sleep(2000);
						// The third-level options are the anchors inside the matched second-level
						// entry's first div.
						links = subPanels[j].FindElements(By.TagName("div"))[0].FindElements(By.TagName("a"));
						break;
					}
					j++;
				}
			}
			if (!result)
			{
				webDriver.FindElement(By.Id("select-category")).FindElement(By.ClassName("close")).Click();
				cell2.Style.BackColor = Color.Yellow;
				return false;
			}
			// An empty third-level list leaves result false, so a category with no third level, or
			// an empty third cell, marks cell3 and fails.
			if (links != null)
			{
				result = false;
				int lastLink = links.Count - 1;
				int k = 0;
				while (k <= lastLink)
				{
					if (links[k].Text == category3)
					{
						links[k].Click();
						result = true;
						Thread.Sleep(2000);
						break;
					}
					k++;
				}
			}
			if (!result)
			{
				webDriver.FindElement(By.Id("select-category")).FindElement(By.ClassName("close")).Click();
				cell3.Style.BackColor = Color.Yellow;
				return false;
			}
			return result;
		}

		/// <summary>
		/// Scans every div on the page for one whose id contains "search_size_menu", then clicks
		/// the link whose text equals the size. The one-second pause follows the click. On a miss
		/// the select-size dialog is closed and the cell turns yellow.
		/// </summary>
		private bool setSize(string size, DataGridViewCell cell)
		{
			bool result = false;
			ReadOnlyCollection<IWebElement> sizeLinks = null;
			ReadOnlyCollection<IWebElement> divs = null;
			divs = webDriver.FindElements(By.TagName("div"));
			int lastDiv = divs.Count - 1;
			int i = 0;
			while (i <= lastDiv)
			{
				// Once a matching menu is found its links stay in sizeLinks, and later divs whose
				// ids do not match search that same list again.
				if (divs[i].GetAttribute("id").Contains("search_size_menu"))
				{
					sizeLinks = divs[i].FindElements(By.TagName("a"));
				}
				if (sizeLinks != null)
				{
					int lastLink = sizeLinks.Count - 1;
					int j = 0;
					while (j <= lastLink)
					{
						if (sizeLinks[j].Text == size)
						{
							sizeLinks[j].Click();
							Thread.Sleep(1000);
							result = true;
							break;
						}
						j++;
					}
				}
				if (!result)
				{
					i++;
					continue;
				}
				break;
			}
			if (!result)
			{
				webDriver.FindElement(By.Id("select-size")).FindElement(By.ClassName("close")).Click();
				cell.Style.BackColor = Color.Yellow;
			}
			return result;
		}

		/// <summary>
		/// Expects a brand-all-list on the page. Only links whose markup contains a
		/// brand-alphabet-name element count, and they match when either the alphabet name or the
		/// katakana name equals the brand.
		/// </summary>
		private bool setBrand(string brand, DataGridViewCell cell)
		{
			bool result = false;
			IWebElement brandList = webDriver.FindElement(By.ClassName("brand-all-list"));
			ReadOnlyCollection<IWebElement> brandLinks = brandList.FindElements(By.TagName("a"));
			int lastLink = brandLinks.Count - 1;
			for (int i = 0; i <= lastLink; i++)
			{
				// innerText is read through GetAttribute, so the name text is compared as the
				// browser renders it.
				if (brandLinks[i].GetAttribute("outerHTML").Contains("brand-alphabet-name") && (brandLinks[i].FindElement(By.ClassName("brand-alphabet-name")).GetAttribute("innerText") == brand || brandLinks[i].FindElement(By.ClassName("brand-katakana-name")).GetAttribute("innerText") == brand))
				{
					brandLinks[i].Click();
					result = true;
					break;
				}
			}
			// Unlike the other two selectors there is no pause after the click. On a miss the
			// select-brand dialog is closed and the cell turns yellow.
			if (!result)
			{
				webDriver.FindElement(By.Id("select-brand")).FindElement(By.ClassName("close")).Click();
				cell.Style.BackColor = Color.Yellow;
			}
			return result;
		}
	}
}
