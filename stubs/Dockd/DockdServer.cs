// Stand-in for the dock's web service at port 8000: answers the GETs and POSTs of
// src/WebRequest.cs from a JSON state (stubs/dockd.json) that is changed in memory only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Dockd
{
    public class DockdServer
    {
        public const string DefaultPrefix = "http://127.0.0.1:8000/";

        // POST path -> object of the path's state that takes the posted fields ("" = the path's object)
        private static readonly Dictionary<string, string> PostTargets = new Dictionary<string, string>
        {
            { "internet", "" }, { "internet/wan", "wan" }, { "internet/lan", "lan" }, { "internet/dhcp", "dhcp" },
            { "application/usb", "usb" }, { "application/samba", "samba" },
            { "wifi/ac", "ac" }, { "wifi/ad", "ad" }, { "wifi/ng", "ng" },
        };

        // POST-only paths (no state of their own)
        private static readonly string[] PostOnly =
        {
            "system/account", "application/remount", "login", "logout", "connect_dl", "disconnectdl",
        };

        private readonly HttpListener listener = new HttpListener();
        private readonly string basePath;
        private readonly JObject state;                       // path -> object served for it
        private readonly JArray unmounted = new JArray();     // usbinfo entries of unmounted ports

        private DockdServer(string stateFile, string prefix)
        {
            state = JObject.Parse(File.ReadAllText(stateFile));
            basePath = new Uri(prefix).AbsolutePath;
            listener.Prefixes.Add(prefix);
        }

        /// <summary>
        /// Loads the state (null = dockd.json beside this assembly) and serves it at the prefix
        /// (null = http://127.0.0.1:8000/) on a background thread.
        /// </summary>
        public static DockdServer Start(string stateFile, string prefix)
        {
            if (stateFile == null)
                stateFile = Path.Combine(Path.GetDirectoryName(typeof(DockdServer).Assembly.Location), "dockd.json");

            DockdServer server = new DockdServer(stateFile, prefix ?? DefaultPrefix);
            server.listener.Start();
            new Thread(server.Serve) { IsBackground = true }.Start();
            return server;
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;     // stopped
                }

                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Dockd: " + ex.Message);
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string method = context.Request.HttpMethod;
            string path = context.Request.Url.AbsolutePath.Substring(basePath.Length).Trim('/');
            Dictionary<string, string> fields = ParseForm(new StreamReader(context.Request.InputStream).ReadToEnd());

            JObject reply = method == "POST" ? Post(path, fields) : Get(path);

            byte[] bytes = Encoding.UTF8.GetBytes(reply == null ? "" : reply.ToString(Formatting.None));
            context.Response.StatusCode = reply == null ? 404 : 200;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();

            string posted = string.Join("&", fields.Select(f => f.Key + "=" + f.Value));
            Console.WriteLine("{0} /{1}{2} -> {3}", method, path, posted == "" ? "" : " " + posted,
                reply == null ? "404" : "result " + reply.Properties().First().Value["result"]);
        }

        private JObject Get(string path)
        {
            JObject data = state[path] as JObject;
            if (data == null)
                return null;

            JObject body = Result(0);
            foreach (JProperty property in data.Properties())
                body.Add(property.Name, property.Value.DeepClone());
            return Wrap(path, body);
        }

        private JObject Post(string path, Dictionary<string, string> fields)
        {
            if (state[path] == null && !PostOnly.Contains(path))
                return null;

            int result = 0;
            string target;
            if (path == "application/usbinfo" && fields.ContainsKey("umount"))
                result = Unmount(fields["umount"]);
            else if (path == "application/remount")
                Remount();
            else if (path == "internet/dhcp/host")
                result = fields.ContainsKey("delete") ? DeleteHost(fields["delete"]) : AddHost(fields);
            else if (PostTargets.TryGetValue(path, out target))
                Set(target == "" ? (JObject)state[path] : (JObject)state[path][target], fields);

            return Wrap(path, Result(result));
        }

        // Posted values replace the fields; fields that hold numbers stay numbers.
        private static void Set(JObject data, Dictionary<string, string> fields)
        {
            foreach (KeyValuePair<string, string> field in fields)
            {
                int number;
                JToken old = data[field.Key];
                if (old != null && old.Type == JTokenType.Integer && int.TryParse(field.Value, out number))
                    data[field.Key] = number;
                else
                    data[field.Key] = field.Value;
            }
        }

        private int Unmount(string port)
        {
            JArray usbinfo = (JArray)state["application/usbinfo"]["usbinfo"];
            JToken entry = usbinfo.FirstOrDefault(e => (string)e["usbport"] == port);
            if (entry == null)
                return 1;

            entry.Remove();
            unmounted.Add(entry);
            state["application/usb"]["port"]["usb" + port] = 0;
            return 0;
        }

        private void Remount()
        {
            JArray usbinfo = (JArray)state["application/usbinfo"]["usbinfo"];
            foreach (JToken entry in unmounted)
            {
                usbinfo.Add(entry.DeepClone());
                state["application/usb"]["port"]["usb" + entry["usbport"]] = 1;
            }
            unmounted.RemoveAll();
        }

        private int AddHost(Dictionary<string, string> fields)
        {
            ((JArray)state["internet/dhcp/host"]["dhcp"]["host"]).Add(JObject.FromObject(fields));
            return 0;
        }

        private int DeleteHost(string index)
        {
            JArray hosts = (JArray)state["internet/dhcp/host"]["dhcp"]["host"];
            int i;
            if (!int.TryParse(index, out i) || i < 0 || i >= hosts.Count)
                return 1;

            hosts.RemoveAt(i);
            return 0;
        }

        // {"<key>": body}: the key is the path's first part ("account" for system/account).
        private static JObject Wrap(string path, JObject body)
        {
            string key = path == "system/account" ? "account" : path.Split('/')[0];
            return new JObject { { key, body } };
        }

        private static JObject Result(int result)
        {
            return new JObject { { "result", result }, { "message", result == 0 ? "OK" : "Incorrect parameters" } };
        }

        private static Dictionary<string, string> ParseForm(string body)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                fields[WebUtility.UrlDecode(key)] = eq < 0 ? "" : WebUtility.UrlDecode(pair.Substring(eq + 1));
            }
            return fields;
        }
    }
}
