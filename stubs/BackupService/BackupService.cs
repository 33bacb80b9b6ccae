/*
 * STAND-IN for the backup service that src/RalraRex/MPBClient.cs talks to, on
 * http://127.0.0.1:<port>/. It keeps the accounts (email, MD5 of the password, name, partner id,
 * affiliate code, tid, trial and free flags, licence id), each account's devices (one per machine
 * guid) with the device-debug items received from them, and the tokens it gave out at login and
 * signup (its sign-ins). With a state file it starts from the state saved there and writes the
 * whole state back after each change, so accounts and sign-ins outlive a restart. It answers POST login, signup, device_debug and upgrade_free, GET exclusions
 * (a fixed list) and settings/<group> (from the account's state) as the client expects, and
 * GET state with the whole state. Errors answer {"error":{"message":...,"code":<HTTP status>}}.
 * Its clock can be shifted so that login answers a time that differs from the machine's.
 * Nothing else of the real service is here: no licences, no storage, no mail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BackupService
{
    public class State
    {
        public List<Account> accounts = new List<Account>();
        /// <summary>Each token given out at login or signup, with the account and device it signs in.</summary>
        public Dictionary<string, SignIn> sign_ins = new Dictionary<string, SignIn>();
    }

    public class SignIn
    {
        public long user_id;
        public string device_id;
    }

    public class Account
    {
        public long user_id;
        public string email;
        public string password_md5;
        public string name;
        public long partner_id;
        public string affiliate_code;
        public string tid;
        public bool is_trial;
        public bool is_free;
        public long licence_id;
        public List<Device> devices = new List<Device>();
    }

    public class Device
    {
        public string device_id;
        public string machine_guid;
        public string host_name;
        public List<DebugItem> debug_items = new List<DebugItem>();
    }

    public class DebugItem
    {
        public string name;
        public DateTime time;
        public string value;
    }

    public class Server
    {
        public const string DefaultExclusions = "LNK,TMP,ISO,VHD,VMDK,LOG";

        // Reads dates only into DateTime fields, and leaves out nulls so that lists stay non-null.
        private static readonly JsonSerializerSettings readSettings = new JsonSerializerSettings
            { DateParseHandling = DateParseHandling.None, NullValueHandling = NullValueHandling.Ignore };
        private static readonly JsonSerializer jsonReader = JsonSerializer.Create(readSettings);

        private readonly object sync = new object();
        private readonly HttpListener listener = new HttpListener();
        private readonly int clockOffsetMinutes;
        private readonly string statePath;
        private readonly State state = new State();
        private Thread thread;
        private volatile bool stopping;

        private class Session
        {
            public Account account;
            public Device device;
        }

        private class ServiceError : Exception
        {
            public readonly int Status;
            public ServiceError(int status, string message) : base(message) { Status = status; }
        }

        /// <summary>accountsPath: a JSON list of accounts, or a saved state, to add (or null); an account
        /// whose email the state holds already is left out.
        /// statePath: the state to start from when the file exists, and where to write the whole state
        /// after each change (or null).</summary>
        public Server(int port, string accountsPath, int clockOffsetMinutes, string statePath = null)
        {
            this.clockOffsetMinutes = clockOffsetMinutes;
            this.statePath = statePath;
            if (statePath != null && File.Exists(statePath))
                state = JsonConvert.DeserializeObject<State>(File.ReadAllText(statePath), readSettings);
            if (accountsPath != null)
            {
                JToken loaded = JsonConvert.DeserializeObject<JToken>(File.ReadAllText(accountsPath), readSettings);
                JToken list = loaded is JObject ? loaded["accounts"] : loaded;
                foreach (Account account in list.ToObject<List<Account>>(jsonReader))
                {
                    account.email = normalize(account.email);
                    if (findAccount(account.email) != null)
                        continue;
                    if (account.user_id == 0)
                        account.user_id = nextUserId();
                    state.accounts.Add(account);
                }
            }
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            lock (sync)
                save();
            thread = new Thread(serve) { IsBackground = true, Name = "BackupService" };
            thread.Start();
        }

        public void Stop()
        {
            stopping = true;
            listener.Close();
            thread.Join(5000);
        }

        /// <summary>A copy of the whole state.</summary>
        public State GetState()
        {
            lock (sync)
                return JsonConvert.DeserializeObject<State>(JsonConvert.SerializeObject(state), readSettings);
        }

        private void serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception e)
                {
                    if (!stopping)
                        Console.Error.WriteLine("BackupService stopped listening: " + e.Message);
                    return;
                }
                handle(context);
            }
        }

        private void handle(HttpListenerContext context)
        {
            int status = 200;
            string answer;
            try
            {
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                JObject request = JsonConvert.DeserializeObject<JObject>(body, readSettings) ?? new JObject();
                lock (sync)
                    answer = JsonConvert.SerializeObject(route(context.Request.HttpMethod,
                        context.Request.Url.AbsolutePath.Trim('/'), context.Request.Headers["X-Api-Token"], request));
            }
            catch (Exception e)
            {
                status = e is ServiceError ? ((ServiceError)e).Status : 400;
                answer = JsonConvert.SerializeObject(new { error = new { message = e.Message, code = status } });
            }
            try
            {
                byte[] data = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = data.Length;
                context.Response.OutputStream.Write(data, 0, data.Length);
                context.Response.Close();
            }
            catch (Exception e) { Console.Error.WriteLine("BackupService could not answer: " + e.Message); }
        }

        private object route(string method, string path, string token, JObject request)
        {
            switch (method + " " + path)
            {
                case "GET state":
                    return state;
                case "POST login":
                    return login(request);
                case "POST signup":
                    return signup(request);
                case "POST device_debug":
                    Session session = loggedIn(token);
                    JToken items = request["items"];
                    if (items != null)
                        session.device.debug_items.AddRange(items.ToObject<List<DebugItem>>(jsonReader));
                    save();
                    return new JObject();
                case "GET exclusions":
                    loggedIn(token);
                    return new { extensions = DefaultExclusions };
                case "POST upgrade_free":
                    Account account = loggedIn(token).account;
                    account.is_free = true;
                    account.is_trial = false;
                    save();
                    return new JObject();
            }
            if (method == "GET" && path.StartsWith("settings/"))
                return settings(loggedIn(token).account, path.Substring("settings/".Length));
            throw new ServiceError(404, "Not found: " + method + " /" + path);
        }

        private object login(JObject request)
        {
            Account account = findAccount((string)request["username"]);
            if (account == null || account.password_md5 == null
                || !string.Equals(account.password_md5, (string)request["password"], StringComparison.OrdinalIgnoreCase))
                throw new ServiceError(401, "Invalid email address or password");
            return authorize(account, (string)request["machineGuid"], (string)request["hostName"]);
        }

        private object signup(JObject request)
        {
            string name = (string)request["name"] ?? "";
            string email = normalize((string)request["email"]);
            string password = (string)request["password"];
            if (name.Trim().Length < 2)
                throw new ServiceError(400, "Please enter your name (at least 2 characters)");
            if (email == "" || string.IsNullOrEmpty(password))
                throw new ServiceError(400, "Please enter an email address and a password");
            if (findAccount(email) != null)
                throw new ServiceError(400, "An account with this email address already exists");
            Account account = new Account
            {
                user_id = nextUserId(), email = email, password_md5 = md5(password), name = name,
                partner_id = (long?)request["partnerId"] ?? 0, affiliate_code = (string)request["affiliateCode"],
                tid = (string)request["tid"], is_trial = true, is_free = false, licence_id = 0
            };
            state.accounts.Add(account);
            return authorize(account, (string)request["machineId"], (string)request["computerName"]);
        }

        /// <summary>Finds or adds the account's device for the machine and gives out a new token for them.</summary>
        private object authorize(Account account, string machineGuid, string hostName)
        {
            machineGuid = machineGuid ?? "";
            Device device = account.devices.Find(d => d.machine_guid == machineGuid);
            if (device == null)
            {
                device = new Device { device_id = Guid.NewGuid().ToString("N"), machine_guid = machineGuid };
                account.devices.Add(device);
            }
            device.host_name = hostName;
            string token = Guid.NewGuid().ToString("N");
            state.sign_ins[token] = new SignIn { user_id = account.user_id, device_id = device.device_id };
            save();
            DateTime now = DateTime.UtcNow.AddMinutes(clockOffsetMinutes);
            return new { user_id = account.user_id, device_id = device.device_id, datetime = now, token };
        }

        private static Dictionary<string, string> settings(Account account, string group)
        {
            switch (group)
            {
                case "ServerSettings":
                case "VERSION_INFO":
                    return new Dictionary<string, string> { { "LicenceID", account.licence_id.ToString() },
                        { "isTrial", account.is_trial ? "true" : "false" }, { "IsFreeAccount", account.is_free ? "true" : "false" } };
                case "EMAIL_SETTINGS":
                    return new Dictionary<string, string> { { "EmailId", account.email } };
                case "Excludes":
                case "Promos":
                case "SetVarsFromDefaultRequestVars":
                    return new Dictionary<string, string>();
            }
            throw new ServiceError(404, "Unknown settings group: " + group);
        }

        private Session loggedIn(string token)
        {
            SignIn signIn;
            if (token == null || !state.sign_ins.TryGetValue(token, out signIn))
                throw new ServiceError(401, "Not logged in");
            Account account = state.accounts.Find(a => a.user_id == signIn.user_id);
            return new Session { account = account, device = account.devices.Find(d => d.device_id == signIn.device_id) };
        }

        private Account findAccount(string email)
        {
            email = normalize(email);
            return state.accounts.Find(a => a.email == email);
        }

        private long nextUserId()
        {
            return state.accounts.Count == 0 ? 1 : state.accounts.Max(a => a.user_id) + 1;
        }

        private void save()
        {
            try
            {
                if (statePath != null)
                    File.WriteAllText(statePath, JsonConvert.SerializeObject(state, Formatting.Indented));
            }
            catch (Exception e) { Console.Error.WriteLine("BackupService could not write " + statePath + ": " + e.Message); }
        }

        private static string normalize(string email)
        {
            return (email ?? "").Trim().ToLowerInvariant();
        }

        private static string md5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8391, clockOffsetMinutes = 0;
            string accountsPath = null, statePath = null;
            for (int i = 0; i < args.Length; i += 2)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                if (args[i] == "--port" && int.TryParse(value, out port)) { }
                else if (args[i] == "--clock-offset-minutes" && int.TryParse(value, out clockOffsetMinutes)) { }
                else if (args[i] == "--accounts" && value != null) accountsPath = value;
                else if (args[i] == "--state" && value != null) statePath = value;
                else
                {
                    Console.Error.WriteLine("usage: mono BackupService.exe [--port N] [--accounts FILE] [--clock-offset-minutes N] [--state FILE]");
                    return 2;
                }
            }
            Server server = new Server(port, accountsPath, clockOffsetMinutes, statePath);
            server.Start();
            Console.WriteLine("Backup service stand-in listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
