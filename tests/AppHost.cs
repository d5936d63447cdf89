using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AllInOneAutoMationTool.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does, on its own UI thread, and drives the form by control name.
    /// MessageBoxes the handlers show are closed with the answer in Answer, and their texts kept in Messages.
    /// </summary>
    public sealed class AppHost : IDisposable
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        public Form Form;
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        private readonly Thread thread;

        /// <param name="asExe">Run the exe itself (AppDomain.ExecuteAssembly), so that Assembly.GetEntryAssembly() is the
        /// program, as it is under the start command (in xunit's domain it is null). Only in a fresh app domain: its settings
        /// go elsewhere, and Mono posts await continuations to the first UI thread a domain had.</param>
        public AppHost(bool asExe = false)
        {
            Directory.SetCurrentDirectory(Dir);
            var main = typeof(MercariAutoTradeTool).Assembly.GetType("AllInOneAutoMationTool.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            thread = new Thread(() => { if (asExe) AppDomain.CurrentDomain.ExecuteAssembly(main.DeclaringType.Assembly.Location); else main.Invoke(null, null); });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Form = WaitFor(() =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is MercariAutoTradeTool && !f.IsDisposed && f.Visible && f.InvokeRequired) return f;
                return null;
            });
            Run(() => { });   // Form1_Load has run once the UI thread takes this
            Run(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => CloseMessageBoxes();
                timer.Start();
            });
        }

        private void CloseMessageBoxes()
        {
            var forms = new List<Form>();
            foreach (Form f in Application.OpenForms) forms.Add(f);
            foreach (Form f in forms)
            {
                if (f.GetType().Name != "MessageBoxForm") continue;
                var text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                lock (Messages) Messages.Add(text == null ? f.Text : (string)text.GetValue(f));
                f.DialogResult = Answer;
                f.Close();
            }
        }

        /// <summary>Waits until get gives a value, however slow the machine; it gives up only after five minutes, so that a broken job fails instead of hanging.</summary>
        public static T WaitFor<T>(Func<T> get) where T : class
        {
            var end = DateTime.Now.AddMinutes(5);
            while (DateTime.Now < end)
            {
                T value = null;
                try { value = get(); } catch (Exception) { }
                if (value != null) return value;
                Thread.Sleep(100);
            }
            throw new TimeoutException("timed out waiting");
        }

        public void Run(Action action)
        {
            Exception error = null;
            Form.Invoke((MethodInvoker)(() => { try { action(); } catch (Exception e) { error = e; } }));
            if (error != null) throw new Exception("UI action failed", error);
        }

        public T Get<T>(Func<T> get)
        {
            T value = default(T);
            Run(() => value = get());
            return value;
        }

        public T C<T>(string name) where T : class
        {
            return Get(() =>
            {
                var found = Form.Controls.Find(name, true);
                if (found.Length > 0) return found[0] as T;
                var field = typeof(MercariAutoTradeTool).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                return field == null ? null : field.GetValue(Form) as T;
            });
        }

        public void Set(string name, string text)
        {
            var c = C<Control>(name);
            Run(() => c.Text = text);
        }

        public void Click(string name)
        {
            var c = C<object>(name);
            Run(() =>
            {
                // Mono clicks only a button on the open tab, so its page is opened first.
                for (var p = (c as Control)?.Parent; p != null; p = p.Parent)
                    if (p is TabPage) ((TabControl)p.Parent).SelectedTab = (TabPage)p;
                if (c is Button) ((Button)c).PerformClick();
                else ((ToolStripItem)c).PerformClick();
            });
        }

        public object Call(string method, params object[] args)
        {
            var m = typeof(MercariAutoTradeTool).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return Get(() => m.Invoke(Form, args));
        }

        /// <summary>Runs body(app), a static method, on the program started as its exe (asExe) in an app domain of its own.</summary>
        public static void AsExe(Action<AppHost> body)
        {
            var domain = AppDomain.CreateDomain("exe", null, new AppDomainSetup { ApplicationBase = Dir });
            try { ((ExeDomain)domain.CreateInstanceAndUnwrap(typeof(ExeDomain).Assembly.FullName, typeof(ExeDomain).FullName)).Run(body.Method.DeclaringType.FullName, body.Method.Name); }
            finally { AppDomain.Unload(domain); }
        }

        public class ExeDomain : MarshalByRefObject
        {
            public void Run(string type, string body)
            {
                using (var app = new AppHost(true))
                    try { typeof(AppHost).Assembly.GetType(type).GetMethod(body, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { app }); }
                    catch (TargetInvocationException e) { throw new Exception(e.InnerException.ToString()); }
            }
        }

        /// <summary>Writes rows (row 1 first; null leaves a cell empty) to an xlsx with one tab.</summary>
        public static void WriteBook(string path, string tab, params object[][] rows)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var wb = new ClosedXML.Excel.XLWorkbook())
            {
                var ws = wb.AddWorksheet(tab);
                for (int i = 0; i < rows.Length; i++)
                    for (int j = 0; j < rows[i].Length; j++)
                        if (rows[i][j] != null) ws.Cell(i + 1, j + 1).Value = rows[i][j];
                wb.SaveAs(path);
            }
        }

        static readonly string MarketAdmin = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("MARKET_ADMIN_PORT") ?? "5080");

        /// <summary>The marketplace stand-in's whole state (one key a site).</summary>
        public static Newtonsoft.Json.Linq.JObject MarketState()
        {
            using (var wc = new System.Net.WebClient { Proxy = null, Encoding = System.Text.Encoding.UTF8 })
                return Newtonsoft.Json.Linq.JObject.Parse(wc.DownloadString(MarketAdmin + "/_state"));
        }

        /// <summary>Puts the stand-in back to its seed file, or to the seed given.</summary>
        public static void ResetMarket(string seed = null)
        {
            using (var wc = new System.Net.WebClient { Proxy = null, Encoding = System.Text.Encoding.UTF8 })
                wc.UploadString(MarketAdmin + "/_reset", seed ?? "");
        }

        /// <summary>Drops the settings kept in memory, so the next start reads them from disk as a new process would.</summary>
        public static void ReloadSettings()
        {
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(MercariAutoTradeTool).Assembly
                .GetType("AllInOneAutoMationTool.Properties.Settings").GetProperty("Default").GetValue(null);
            settings.Reload();
        }

        public void Dispose()
        {
            try { Run(() => Form.Close()); } catch (Exception) { }
            thread.Join(TimeSpan.FromMinutes(5));   // as long as WaitFor: closing quits the browser, which a loaded machine slows
        }
    }
}
