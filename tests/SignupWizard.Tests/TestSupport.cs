using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using RalraRex;
using RalraRex.DatabaseV2;
using RalraRex.Utilities;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SignupWizard.Tests
{
    /// <summary>Drives the wizard's forms as a person would, on the test's own thread.</summary>
    static class Ui
    {
        /// <summary>Runs SignupWizard's Main, which sets Brand, and clears what earlier tests stored.</summary>
        public static void Reset()
        {
            Programs.Run("SignupWizard", Close);
            GetText.L.LocaleChanged = new GetText.Events.Event();
            foreach (string table in new[] { "settings", "kv_store", "file_browser_state", "file_journal" })
                DB.globalDb.execute("DELETE FROM " + table);
            foreach (string file in new[] { MPBClient.credentialsPath, MPBClient.credentialsTimePath, RalraRex.Affiliate.AffiliateConfig.configPath() })
                File.Delete(file);
            typeof(RalraRex.Affiliate.Conf).GetField("_affiliateConfig", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            RalraRex.Uninstall.UninstallConf.shouldUninstall = false;
        }

        public static void WriteAffiliateConfig(string json)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(RalraRex.Affiliate.AffiliateConfig.configPath()));
            File.WriteAllText(RalraRex.Affiliate.AffiliateConfig.configPath(), json);
        }

        public static SignupWizardV2 OpenWizard(bool fromPopup)
        {
            SignupWizardV2 wizard = new SignupWizardV2(fromPopup);
            wizard.Show();
            Pump(200);
            return wizard;
        }

        /// <summary>Closes a wizard, unless it closed already, without the "Setup Incomplete" question.</summary>
        public static void Close(Form form)
        {
            if (form.IsDisposed)
                return;
            FieldInfo complete = form.GetType().GetField("complete", BindingFlags.NonPublic | BindingFlags.Instance);
            if (complete != null)
                complete.SetValue(form, true);
            form.Close();
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(target, args);
        }

        public static void ClickNext(Form wizard)
        {
            Call(wizard, "nextButton_MouseClick", wizard, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        public static void Pump(int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static bool WaitFor(Func<bool> condition, int ms = 20000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                if (condition())
                    return true;
                Thread.Sleep(10);
            }
            return condition();
        }
    }

    /// <summary>Runs a program's own Main on the test's thread, as its start command runs it.</summary>
    static class Programs
    {
        /// <summary>Runs Main of the program's assembly with args; once a window of it shows, hands
        /// that window to whileOpen (if given), which closes it or lets the program close it. A window
        /// still open after a minute is closed and fails the test. Returns what Main returns (null for
        /// a void Main).</summary>
        public static object Run(string program, Action<Form> whileOpen, params string[] args)
        {
            ExceptionDispatchInfo failure = null;
            Stopwatch watch = Stopwatch.StartNew();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !f.Modal);
                    if (form == null || (whileOpen == null && watch.ElapsedMilliseconds < 60000))
                        return;
                    Action<Form> callback = whileOpen;
                    whileOpen = null;
                    try
                    {
                        if (callback == null)
                            throw new TimeoutException(program + " still open after a minute");
                        callback(form);
                    }
                    catch (Exception ex)
                    {
                        failure = ExceptionDispatchInfo.Capture(ex);
                        Ui.Close(form);
                    }
                };
                timer.Start();
                object result = Assembly.Load(program).EntryPoint.Invoke(null, new object[] { args });
                if (failure != null)
                    failure.Throw();
                return result;
            }
        }
    }

    /// <summary>Answers the message boxes the code shows, recording their captions and texts.</summary>
    sealed class MessageBoxAnswerer : IDisposable
    {
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };
        public readonly System.Collections.Generic.List<string> Captions = new System.Collections.Generic.List<string>();
        public readonly System.Collections.Generic.List<string> Texts = new System.Collections.Generic.List<string>();

        public MessageBoxAnswerer(string answer)
        {
            _timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    System.Windows.Forms.Button button = form.Controls.OfType<System.Windows.Forms.Button>()
                        .FirstOrDefault(b => b.Text.Replace("&", "") == answer);
                    if (form.Modal && button != null)
                    {
                        Captions.Add(form.Text);
                        Texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)); // Mono's message box
                        button.PerformClick();
                    }
                }
            };
            _timer.Start();
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}

namespace SignupWizard.Tests
{
    /// <summary>The backup service stand-in, run in-process on the port of the tests' App.config.</summary>
    static class Service
    {
        public const string Password = "secret1";
        private static readonly string AccountsPath = Path.Combine(Path.GetTempPath(), "test-service-accounts.json");
        private static readonly string StatePath = Path.Combine(Path.GetTempPath(), "test-service-state.json");
        private static BackupService.Server _server;

        /// <summary>Starts a fresh service holding the given accounts (password "secret1").</summary>
        public static void Start(int clockOffsetMinutes = 0, params string[] accountsJson)
        {
            if (_server != null)
                _server.Stop();
            File.Delete(StatePath);
            File.WriteAllText(AccountsPath, "[" + string.Join(",", accountsJson) + "]");
            _server = new BackupService.Server(new Uri(MPBClient.serviceUrl).Port, AccountsPath, clockOffsetMinutes, StatePath);
            _server.Start();
        }

        /// <summary>Stops the service and starts it again from the state it saved, as the start script does.</summary>
        public static void Restart()
        {
            _server.Stop();
            _server = new BackupService.Server(new Uri(MPBClient.serviceUrl).Port, null, 0, StatePath);
            _server.Start();
        }

        /// <summary>Puts in the service's place a listener that closes each connection unanswered.</summary>
        public static System.Net.Sockets.TcpListener DropConnections()
        {
            _server.Stop();
            _server = null;
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, new Uri(MPBClient.serviceUrl).Port);
            listener.Start();
            new Thread(() =>
            {
                try { while (true) listener.AcceptTcpClient().Close(); }
                catch (System.Net.Sockets.SocketException) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        public static string Account(string email, bool trial = true, long licence = 0, string password = Password)
        {
            return "{\"email\":\"" + email + "\",\"name\":\"Test User\",\"password_md5\":\"" + EvveLio.Utilities.Hash.MD5(password)
                   + "\",\"is_trial\":" + (trial ? "true" : "false") + ",\"licence_id\":" + licence + "}";
        }

        public static System.Collections.Generic.List<BackupService.Account> Accounts()
        {
            return _server.GetState().accounts;
        }

        public static BackupService.Account Find(string email)
        {
            return _server.GetState().accounts.Single(a => a.email == email);
        }

        /// <summary>The names of the device-debug items the account's devices sent, in order.</summary>
        public static string[] DebugItems(string email)
        {
            return Find(email).devices.SelectMany(d => d.debug_items).Select(i => i.name + (string.IsNullOrEmpty(i.value) ? "" : "=" + i.value)).ToArray();
        }

        /// <summary>Logs the client in as the account, as the wizard's login does.</summary>
        public static void LogIn(string email)
        {
            var response = new MPBClient().login(email, EvveLio.Utilities.Hash.MD5(Password), "host", "machine", 1);
            RalraRex.V2.SetupUtils.updatePostLoginDefaultSettings(response.user_id, email, email, "machine", "host", response.device_id);
        }
    }
}

namespace SignupWizard.Tests
{
    /// <summary>The Windows Explorer and main-application stand-ins built beside the tests.</summary>
    static class Stubs
    {
        /// <summary>Where SetupUtils starts the main application: beside the running program,
        /// which here is the test host.</summary>
        private static string MainApplication
        {
            get { return Path.Combine(Application.StartupPath, "Safekeep Online.exe"); }
        }

        public static string MainApplicationLog
        {
            get { return MainApplication + ".args.log"; }
        }

        /// <summary>The arguments the main-application stand-in was last started with.</summary>
        public static string MainApplicationArguments()
        {
            string line = File.ReadAllLines(MainApplicationLog).Last();
            return line.Substring(line.IndexOf(' ') + 1);
        }

        /// <summary>Runs an explorer stand-in for the using block, unless one runs already, and
        /// ends the main applications started within it.</summary>
        public static IDisposable Explorer()
        {
            File.Delete(MainApplicationLog);
            File.Copy(Path.Combine(SystemInfo.getAppPath(), "Safekeep Online.exe"), MainApplication, true);
            int[] running = Process.GetProcessesByName("Safekeep Online").Select(p => p.Id).ToArray();
            Process explorer = Process.GetProcessesByName("explorer").Length > 0 ? null : Process.Start(Path.Combine(SystemInfo.getAppPath(), "explorer"));
            return new Stop(() =>
            {
                foreach (Process started in Process.GetProcessesByName("Safekeep Online").Where(p => !running.Contains(p.Id)))
                    started.Kill();
                File.Delete(MainApplication);
                File.Delete(MainApplicationLog);
                if (explorer != null)
                    explorer.Kill();
            });
        }

        private sealed class Stop : IDisposable
        {
            private readonly Action _action;

            public Stop(Action action)
            {
                _action = action;
            }

            public void Dispose()
            {
                _action();
            }
        }
    }
}
