/*
 * Client of the backup service: JSON requests over HTTP to the address in the program's
 * App.config (appSettings "serviceUrl"), or https://api.<Brand.websiteUrl>/ when it has none.
 * Login and signup keep the credentials they get in config\api.cred (their time in config\api.ts)
 * beside the program; every later call sends them. An error answer of the service becomes a
 * GridException carrying the service's message.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using EvveLio.Request;
using EvveLio.Request.RequestObjects;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RalraRex.Brands;
using RalraRex.Utilities;

namespace RalraRex
{
    /// <summary>
    /// Holds no state of its own: the token on disk is what links calls together, and Dispose has
    /// nothing to release.
    /// </summary>
    public class MPBClient : IDisposable
    {
        public static string serviceUrl
        {
            get
            {
                string url = ConfigurationManager.AppSettings["serviceUrl"];
                if (string.IsNullOrEmpty(url))
                    url = "https://api." + Brand.websiteUrl + "/";
                return url.EndsWith("/") ? url : url + "/";
            }
        }

        public static string credentialsPath
        {
            get { return Path.Combine(SystemInfo.getAppPath(), "config", "api.cred"); }
        }

        public static string credentialsTimePath
        {
            get { return Path.Combine(SystemInfo.getAppPath(), "config", "api.ts"); }
        }

        public AuthResponse login(string username, string passwordMd5, string hostName, string machineGuid, long partnerId)
        {
            // The anonymous object's member names become the JSON keys, so the MD5 password
            // travels under "password". The returned token is saved before the response is handed
            // back, so every later request sends it.
            AuthResponse response = request<AuthResponse>("POST", "login", new { username, password = passwordMd5, hostName, machineGuid, partnerId });
            saveCredentials(response.token);
            return response;
        }

        public AuthResponse signup(string name, string email, string password, string computerName, string machineId,
                                   long partnerId, string affiliateCode, string tid)
        {
            AuthResponse response = request<AuthResponse>("POST", "signup",
                new { name, email, password, computerName, machineId, partnerId, affiliateCode, tid });
            saveCredentials(response.token);
            return response;
        }

        public void sendDeviceDebug(List<DeviceDebugListItem> items)
        {
            // The answer body is parsed but not used; only an error answer has an effect, by
            // throwing.
            request<JObject>("POST", "device_debug", new { items });
        }

        /// <summary>The service's list of file extensions that are not backed up, comma separated.</summary>
        public string getDefaultFileExtensionExclusions()
        {
            // Reads the "extensions" string from the answered JSON object; a missing key gives
            // null.
            return request<JObject>("GET", "exclusions", null).Value<string>("extensions");
        }

        public void upgradeToFreeAccount()
        {
            request<JObject>("POST", "upgrade_free", null);
        }

        /// <summary>The values of one settings group (an ImportFlags name) for this account.</summary>
        public Dictionary<string, string> getSettings(string group)
        {
            // The group name becomes part of the path: group "Backup" requests GET
            // settings/Backup.
            return request<Dictionary<string, string>>("GET", "settings/" + group, null);
        }

        private static void saveCredentials(string token)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(credentialsPath));
            // Each login or signup overwrites the previous token. api.ts records the UTC time of
            // saving in round-trip ("o") format.
            File.WriteAllText(credentialsPath, token);
            File.WriteAllText(credentialsTimePath, DateTime.UtcNow.ToString("o"));
        }

        private static T request<T>(string method, string path, object body)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(serviceUrl + path);
            request.Method = method;
            request.Accept = "application/json";
            // The timeout is in milliseconds, so 30 seconds.
            request.Timeout = 30000;
            // The token is re-read from disk on every call and trimmed, so whitespace or a newline
            // in the file is not sent in the header.
            if (File.Exists(credentialsPath))
                request.Headers["X-Api-Token"] = File.ReadAllText(credentialsPath).Trim();
            // The body is serialized to JSON and encoded as UTF-8. Content-Length is its byte
            // count, not its character count.
            if (body != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
                request.ContentType = "application/json";
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                    stream.Write(data, 0, data.Length);
            }
            else if (method == "POST")
                request.ContentLength = 0; // Mono sends no Content-Length otherwise, and is answered 411
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    return JsonConvert.DeserializeObject<T>(readBody(response));
            }
            catch (WebException e) when (e.Response is HttpWebResponse)
            {
                JToken error = null;
                try
                {
                    // A body that is not JSON, or that has no "error" member, leaves error null,
                    // and the original WebException is rethrown with its stack.
                    error = JObject.Parse(readBody((HttpWebResponse)e.Response))["error"];
                }
                catch (JsonException) { }
                if (error == null)
                    throw;
                // The "error" object is mapped to GridError and wrapped, so callers see the
                // service's own message.
                throw new GridException(error.ToObject<GridError>());
            }
        }

        private static string readBody(HttpWebResponse response)
        {
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }

        public void Dispose() { }
    }
}
