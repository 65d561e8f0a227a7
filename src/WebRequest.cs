/*
 * Client for the dock's HTTP API, which answers in JSON, plus helpers that find the dock on the
 * network. InitWebRequest creates the shared HttpClient. ConnectWebServer, or ConnectHttpServer,
 * then sets HTTP_URL, the base address that every request appends its path to. Each Get method
 * blocks on a GET, tries once more on a non-success status, and deserializes the body into its ref
 * argument. Each Post method sends form fields the same way and reads the body as a wrapper object
 * whose result must be 0. Client and HTTP_URL are static and shared, so both setup steps must come
 * before any request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Reflection;
using log4net;
using Newtonsoft.Json;

namespace ZalvoRio
{
    /// <summary>
    /// Every member is static, so the HttpClient, the base URL and the cached dock address are
    /// shared by all callers in the process.
    /// </summary>
    public class WebRequest
    {
        /// <summary>
        /// One log4net logger for the class, named after the WebRequest type; the network and
        /// request failures caught below are written here, while a few helpers write to the console
        /// instead.
        /// </summary>
        static ILog WebRequestLog = LogManager.GetLogger(typeof(WebRequest));
        // ------------------------------------------
        // Web strcut
        // ------------------------------------------
        public static HttpClient Client = null;   // Web GET or POST client
        public const int port = 8000;

        // [WEBAPI] STRING : Deal with the response call back message
        public static string HTTP_URL = string.Empty;
        /// <summary>
        /// Cached dock address, empty until ConnectWebServer first resolves it. It is reused for as
        /// long as a ping to it succeeds, and resolved again when the ping fails.
        /// </summary>
        public static string DockIpAddress = string.Empty;
        /// <summary>
        /// Code-to-text table filled by CreateErrorMessageTable, keyed by the numeric result codes
        /// the dock returns.
        /// </summary>
        public static Dictionary<int, string> ErrorMessage = new Dictionary<int, string>();    // Use Index to search system or wifi message from global var
        /// <summary>
        /// Snapshot objects of the matching JSON types. None of the methods here read or write them
        /// directly, but they have the right types to be passed as the ref arguments of the Get
        /// methods, which replace them with freshly parsed data.
        /// </summary>
        public static JSON_INTERNET_POST InternetPost = new JSON_INTERNET_POST();
        public static JSON_INTERNET_WAN InternetWan = new JSON_INTERNET_WAN();
        public static JSON_INTERNET_LAN InternetLan = new JSON_INTERNET_LAN();
        public static JSON_INTERNET_DHCP InternetDhcp = new JSON_INTERNET_DHCP();
        public static JSON_INTERNET InternetData = new JSON_INTERNET();
        public static JSON_INTERNET_HOST InternetHost = new JSON_INTERNET_HOST();
        public static JSON_APP_USB ApplicationUsb = new JSON_APP_USB();
        public static JSON_APP_USBINFO ApplicationUsbInfo = new JSON_APP_USBINFO();
        /// <summary>
        /// Second instance of the usbinfo type alongside ApplicationUsbInfo; nothing in this class
        /// assigns or compares it.
        /// </summary>
        public static JSON_APP_USBINFO PreApplicationUsbInfo = new JSON_APP_USBINFO();
        /// <summary>
        /// Plain string slots with numbered suffixes; no method in this class sets or reads them.
        /// </summary>
        public static string SambaFileSystem1 = string.Empty;
        public static string SambaFileSystem2 = string.Empty;
        public static string SambaFileSystem3 = string.Empty;
        public static string SambaFileSystem4 = string.Empty;
        public static string SambaMount1 = string.Empty;
        public static string SambaMount2 = string.Empty;
        public static string SambaMount3 = string.Empty;
        public static string SambaMount4 = string.Empty;
        /// <summary>
        /// Further string slots with the Pre prefix next to the SambaMount ones; they are also not
        /// touched by any method here.
        /// </summary>
        public static string PreSambaMount1 = string.Empty;
        public static string PreSambaMount2 = string.Empty;
        public static string PreSambaMount3 = string.Empty;
        public static string PreSambaMount4 = string.Empty;
        public static JSON_APP_SAMBA ApplicationSamba = new JSON_APP_SAMBA();
        public static JSON_WIRELESS_AC WirelessAc = new JSON_WIRELESS_AC();
        public static JSON_WIRELESS_AD WirelessAd = new JSON_WIRELESS_AD();
        public static JSON_SYSTEM_DEVICE SystemDevice = new JSON_SYSTEM_DEVICE();
        public static JSON_SYSTEM_FW_UPDATE SysFwUpdateData = new JSON_SYSTEM_FW_UPDATE();
        public static JSON_SYSTEM_INFO SysInfoData = new JSON_SYSTEM_INFO();
        public static JSON_CHANGE_PASSWORD MiscChangeUserPwd = new JSON_CHANGE_PASSWORD();
        public static JSON_DEVICE_CAPABILITY MiscCapaData = new JSON_DEVICE_CAPABILITY();
        public static JSON_ALL_DEVICE_CAPABILITY MiscAllCapaData = new JSON_ALL_DEVICE_CAPABILITY();
        // POST
        public static POST_CHANGE_PASSWORD MiscPassword = new POST_CHANGE_PASSWORD();

        /// <summary>
        /// Parse return result After call POST 
        /// </summary>
        /// <param name="responseString">response result from POST</param>
        /// <returns></returns>
        public static ERROR_MESSAGE ParserResponseMessage(string responseString)
        {
            // Starts as OK and is replaced either by the parsed result or by STATUS_UNKNOWN_FAIL
            // in the catch.
            ERROR_MESSAGE dataResult = ERROR_MESSAGE.STATUS_OK;
            try
            {
                // Expects a top-level internet object that carries a numeric result. For example,
                // {"internet":{"result":2}} is cast to (ERROR_MESSAGE)2. The cast does not check
                // that the number is a defined member, so an unknown code comes through as an
                // unnamed enum value rather than as a failure.
                JSON_INTERNET_RESPONSE response = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_INTERNET_RESPONSE>(responseString);
                dataResult = (ERROR_MESSAGE)response.internet.result;
            }
            catch (Exception ex)
            {
                // A body that cannot be parsed, or that has no internet object, throws here (a
                // null reference on response.internet) and is reported as STATUS_UNKNOWN_FAIL
                // instead of propagating.
                Console.WriteLine(MethodInfo.GetCurrentMethod().Name + ", Exception: " + ex.Message);
                dataResult = ERROR_MESSAGE.STATUS_UNKNOWN_FAIL;
            }
            return dataResult;
        }
        // -----------------------------------
        // Init Web Request
        // -----------------------------------
        public static void InitWebRequest()
        {
            // Must run before any Get, Post or Delete method, because Client is null until here.
            // Calling it again replaces the client, along with its timeout and headers.
            Client = new HttpClient();
            // The limit applies to each GetAsync or PostAsync call. Because callers block on
            // .Result, a timeout comes back as an exception (wrapped in AggregateException) from
            // the first attempt. It lands in that method's catch, so the one retry never runs for
            // a timeout, only for a non-success status.
            Client.Timeout = TimeSpan.FromSeconds(5);  // HTTP Connection timeout
            // Added once to the default headers, so every request from the shared client asks for
            // JSON.
            Client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        }

        /// <summary>
        /// Resolve the dock IP address by dock name and build the HTTP URL of the dock
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> ConnectWebServer()
        {
            // Stays true unless the disconnect check, an empty resolution or an exception clears
            // it.
            bool retValue = true;

            // UCWiFiConnect.IsDisconnectProcess() comes from elsewhere. When it returns true,
            // nothing is resolved and HTTP_URL keeps its previous value.
            if (UCWiFiConnect.IsDisconnectProcess() == false)
            {
                // Three cases: no cached address means resolve it; a cached address that fails
                // both pings in PingDock(ip) means resolve again; a cached address that answers is
                // kept as is.
                try
                {
                    // Get IP address from DNS 
                    if (string.IsNullOrEmpty(DockIpAddress))
                    {
                        //First time, Mright have dock Ip address from MainForm.cs direct Ping without open web page.
                        // In this case, we have to get Ip address in this taks. Or IP is wrong  
                        DockIpAddress = await ResolveDNS();
                    }
                    else if (!PingDock(DockIpAddress))
                    {
                        // Re-resolving lets the client follow the dock when it gets a new address.
                        // If DNS also fails this yields an empty string, which the check below
                        // catches.
                        DockIpAddress = await ResolveDNS();
                    }
                    else
                    {
                        // Do not need to reset IP address
                    }

                    // ResolveDNS returns an empty string rather than throwing on failure, so
                    // emptiness is the only sign that no IPv4 address was found.
                    if (string.IsNullOrEmpty(DockIpAddress))
                    {
                        WebRequestLog.Error("Resolve IP address from DNS fail");
                        retValue = false;
                    }

                }
                catch (Exception ex)
                {
                    // Exceptions here come from the ping, since ResolveDNS catches its own errors.
                    retValue = false;

                    WebRequestLog.Error("Resolve IP address from DNS exception", ex);

                    // This early return skips the URL rebuild below, so HTTP_URL stays as it was
                    // before the call.
                    return retValue;
                }

                HTTP_URL = DockIpAddress.Insert(0, "http://") + ":" + port.ToString() + "/";
            }
            else
            {
                retValue = false;
            }

            return retValue;
        }   // ConnectWebServer()

        /// <summary>
        /// Reachability test for a given address. It makes up to two ICMP attempts of 500 ms each,
        /// so an unreachable host costs about one second. It returns true if either attempt
        /// succeeds.
        /// </summary>
        public static bool PingDock(string ip)
        {
            bool isOkay = false;
            try
            {
                // A null or empty address returns false at once, without creating a Ping.
                if (string.IsNullOrEmpty(ip))
                    return false;

                // 500 ms, passed to Ping.Send as whole milliseconds.
                TimeSpan t = TimeSpan.FromMilliseconds(500);
                using (Ping myPing = new Ping())
                {
                    // Ping.Send is synchronous, so the calling thread waits for each attempt.
                    if (myPing.Send(ip, (int)t.TotalMilliseconds).Status == IPStatus.Success)
                    {
                        isOkay = true;
                    }
                    else
                    {
                        // The second attempt runs only when the first reply is not Success, which
                        // covers a single lost packet.
                        if (myPing.Send(ip, (int)t.TotalMilliseconds).Status == IPStatus.Success)
                        {
                            isOkay = true;
                        }
                        else
                            isOkay = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from Ping (for example an address that cannot be resolved) leaves
                // isOkay false. The log line names the dock host resource, not the ip argument.
                WebRequestLog.Error(string.Format("Ping to {0} fail exception:", Properties.Resources.DOCK_HOST_NAME), ex);
            }
            return isOkay;
        }

        /// <summary>
        /// Overload that pings the dock by its host name from the resources, rather than by a
        /// cached address. It makes a single 500 ms attempt and logs a failed status as well as an
        /// exception.
        /// </summary>
        public static bool PingDock()
        {
            bool isOkay = false;
            try
            {
                TimeSpan t = TimeSpan.FromMilliseconds(500);
                using (Ping myPing = new Ping())
                {
                    // The host name must be resolved before the ping, so a name that cannot be
                    // resolved throws and is logged by the catch below.
                    if (myPing.Send(Properties.Resources.DOCK_HOST_NAME, (int)t.TotalMilliseconds).Status == IPStatus.Success)
                    {
                        isOkay = true;
                    }
                    else
                    {
                        WebRequestLog.Error(string.Format("Ping to {0} fail", Properties.Resources.DOCK_HOST_NAME));
                    }
                }

            }
            catch (Exception ex)
            {
                WebRequestLog.Error(string.Format("Ping to {0} fail", Properties.Resources.DOCK_HOST_NAME), ex);
            }
            return isOkay;
        }


        /// <summary>
        /// Starts an asynchronous DNS lookup of remoteHostName and discards the addresses it
        /// returns. Because the method is async void, callers cannot await it or observe when it
        /// ends. Its only visible effect is an error log if the lookup throws, and an empty name
        /// returns before any lookup.
        /// </summary>
        public static async void ResolveDNS(string remoteHostName)
        {
            if (string.IsNullOrEmpty(remoteHostName))
                return;

            try
            {
                // Get IP address from DNS 
                await Dns.GetHostAddressesAsync(remoteHostName);
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("Connect web Server fail", ex);
            }
        }   // ResolveDNS()

        /// <summary>
        /// Resolves the dock host name from the resources and returns its first IPv4 address as
        /// text. It returns an empty string when the lookup fails or no address comes back, and
        /// never throws to the caller.
        /// </summary>
        public static async Task<string> ResolveDNS()
        {
            string IPAddr = string.Empty;

            try
            {
                // Awaited, so ConnectWebServer does not block a thread while DNS answers.
                IPAddress[] ipAddrs = await Dns.GetHostAddressesAsync(Properties.Resources.DOCK_HOST_NAME);

                // An empty array skips the selection and returns the empty string.
                if (ipAddrs.Length > 0)
                {
                    // First throws InvalidOperationException when the list holds only non-IPv4
                    // entries, such as IPv6. The catch below turns that into a logged error and an
                    // empty result.
                    IPAddress ipv4Address = ipAddrs.First<IPAddress>(x => x.AddressFamily == AddressFamily.InterNetwork);
                    IPAddr = ipv4Address.ToString();
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error(string.Format("Resolve IP address from DNS fail, Exception: {0}", ex.Message));
            }

            return IPAddr;
        }

        /// <summary>
        /// Blocking counterpart of ResolveDNS() that uses Dns.GetHostEntry. It returns the first
        /// IPv4 address of the dock host, or an empty string, and reports exceptions on the console
        /// rather than in the log.
        /// </summary>
        public static string GetIpAddressFromDns()
        {
            string IPAddress = string.Empty;
            IPHostEntry host;

            try
            {
                host = Dns.GetHostEntry(Properties.Resources.DOCK_HOST_NAME);
                // When the list contains no IPv4 entry, First throws and the catch leaves
                // IPAddress empty.
                if (host.AddressList.Length > 0)
                    IPAddress = host.AddressList.First(x => x.AddressFamily == AddressFamily.InterNetwork).ToString();
                else
                    IPAddress = string.Empty;

            }
            catch (Exception ex)
            {
                Console.WriteLine(MethodInfo.GetCurrentMethod().Name + ", Exception: " + ex.Message);
            }
            return IPAddress;
        }

        /// <summary>
        /// Returns the first DHCP server address of a network adapter whose description contains
        /// "11ad", or an empty string when none matches. The loop does not stop at the first match,
        /// so with several matching adapters the last one that reports a DHCP server wins.
        /// </summary>
        public static string GetDhcpServerIp()
        {
            string DhcpServerIp = string.Empty;

            try
            {
                foreach (var item in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Lowercasing the description first makes the match case-insensitive, so
                    // "802.11AD" matches as well as "802.11ad".
                    if (item.Description.ToLower().Contains("11ad"))
                    {
                        var ipProperties = item.GetIPProperties();
                        var dhcpaddresses = ipProperties.DhcpServerAddresses;
                        // A matching adapter that has no DHCP server (for example one with a
                        // static setup) leaves the current value alone.
                        if (dhcpaddresses.Count > 0)
                        {
                            DhcpServerIp = dhcpaddresses[0].ToString();
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(MethodInfo.GetCurrentMethod().Name + ", Exception: " + ex.Message);
            }
            return DhcpServerIp;
        }

        /// <summary>
        /// Set the HTTP URL of the web server, return false if the url is empty
        /// </summary>
        /// <param name="url"></param>
        public static bool ConnectHttpServer(string url)
        {
            // Sets HTTP_URL directly from a caller-supplied URL instead of resolving the dock; it
            // returns false only for a null or empty url.
            bool validConnect = false;
            try
            {
                // On empty input HTTP_URL keeps its previous value.
                if (string.IsNullOrEmpty(url))
                    return validConnect;

                if (url[(url.Length - 1)] != '/')    // Add '/' at the tail of url
                    url += '/';

                // No format check is made; any non-empty string is accepted and used by later
                // requests.
                HTTP_URL = url;

                validConnect = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(MethodInfo.GetCurrentMethod().Name + ", Exception: " + ex.Message);
            }
            return validConnect;
        }

        /// <summary>
        /// Create common return code, API of response message
        /// </summary>
        public static void CreateErrorMessageTable()
        {
            // Dictionary.Add throws ArgumentException on a duplicate key, so this must run only
            // once per process; a second call throws at the first entry. Codes 0 to 6 are stored.
            ErrorMessage.Add(0, "OK");
            ErrorMessage.Add(1, "Incorrect parameters");
            ErrorMessage.Add(2, "The function not support or not yet ready");
            ErrorMessage.Add(3, "Out of memory");
            ErrorMessage.Add(4, "Failed to load config file");
            ErrorMessage.Add(5, "Add failed");
            ErrorMessage.Add(6, "Delete failed");
        }

        // ------------------------------------------
        // GET
        // ------------------------------------------
        public static bool GetInternetData(ref JSON_INTERNET InternetData)
        {
            // Fetches the internet resource and deserializes it into the ref argument. The
            // parameter has the same name as the static InternetData field and hides it, so the
            // assignments below change the caller's variable, not the field, unless the caller
            // passed that field.
            bool validData = false;
            // The argument is reset before the request, so on any failure the caller gets an empty
            // object instead of its previous data.
            InternetData = new JSON_INTERNET();

            // Relies on HTTP_URL ending in "/"; with an empty HTTP_URL the relative string
            // "internet" is not a valid address for a client without a BaseAddress, and the call
            // throws into the catch.
            string requestUriString = HTTP_URL + "internet";

            try
            {
                // .Result blocks the calling thread until the response arrives or the 5 second
                // client timeout passes.
                HttpResponseMessage response = Client.GetAsync(requestUriString).Result;
                // The retry runs only when the server answered with a non-success status, after a
                // 500 ms pause. Exceptions from the first call skip it and go straight to the
                // catch.
                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.GetAsync(requestUriString).Result;
                }

                if (response.IsSuccessStatusCode)
                {
                    // Only a success status, on the first or the second attempt, reaches
                    // deserialization; otherwise validData stays false.
                    string resultString = response.Content.ReadAsStringAsync().Result;
                    if (resultString != null)
                    {
                        // Json.NET maps the body onto JSON_INTERNET. A malformed body throws and
                        // is logged, and the result stays false.
                        InternetData = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_INTERNET>(resultString);
                        validData = true;
                    }
                }

            }
            catch (Exception ex)
            {
                WebRequestLog.Error("GetInternetData fail", ex);
            }
            return validData;
        }
        /// <summary>
        /// Same GET pattern on internet/wan. Unlike GetInternetData, the ref argument keeps its
        /// previous value when the request fails or the status is not success.
        /// </summary>
        public static bool GetWanData(ref JSON_INTERNET_WAN WanData)
        {
            bool validData = false;

            string requestUriString = HTTP_URL + "internet/wan";

            try
            {
                HttpResponseMessage response = Client.GetAsync(requestUriString).Result;
                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.GetAsync(requestUriString).Result;
                }

                if (response.IsSuccessStatusCode)
                {
                    string resultString = response.Content.ReadAsStringAsync().Result;
                    if (resultString != null)
                    {
                        WanData = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_INTERNET_WAN>(resultString);
                        validData = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("GetWanData fail", ex);
            }
            return validData;
        }
        /// <summary>
        /// GET on internet/lan. It has one delayed retry, and the caller's object is replaced only
        /// after a success status.
        /// </summary>
        public static bool GetLanData(ref JSON_INTERNET_LAN LanData)
        {
            bool validData = false;

            string requestUriString = HTTP_URL + "internet/lan";

            try
            {
                HttpResponseMessage response = Client.GetAsync(requestUriString).Result;
                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.GetAsync(requestUriString).Result;
                }

                if (response.IsSuccessStatusCode)
                {
                    string resultString = response.Content.ReadAsStringAsync().Result;
                    if (resultString != null)
                    {
                        LanData = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_INTERNET_LAN>(resultString);
                        validData = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("GetLanData fail", ex);
            }
            return validData;
        }

        /// <summary>
        /// GET on internet/dhcp. Like GetInternetData it resets the argument first, so a failure
        /// leaves a new empty JSON_INTERNET_DHCP rather than old data.
        /// </summary>
        public static bool GetDhcpData(ref JSON_INTERNET_DHCP DhcpData)
        {
            bool validData = false;

            string requestUriString = HTTP_URL + "internet/dhcp";
            DhcpData = new JSON_INTERNET_DHCP();

            try
            {
                HttpResponseMessage response = Client.GetAsync(requestUriString).Result;
                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.GetAsync(requestUriString).Result;
                }

                if (response.IsSuccessStatusCode)
                {
                    string resultString = response.Content.ReadAsStringAsync().Result;
                    if (resultString != null)
                    {
                        DhcpData = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_INTERNET_DHCP>(resultString);
                        validData = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("GetDhcpData fail", ex);
            }
            return validData;
        }
        /// <summary>
        /// GET on internet/dhcp/host, the same path that PostDhcpHostData and DeleteDhcpHostData
        /// post to.
        /// </summary>
        public static bool GetDhcpHostData(ref JSON_INTERNET_HOST HostData)
        {
            bool validData = false;

            string requestUriString = HTTP_URL + "internet/dhcp/host";

            try
            {
                HttpResponseMessage response = Client.GetAsync(requestUriString).Result;
                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.GetAsync(requestUriString).Result;
                }

                if (response.IsSuccessStatusCode)
                {
                    string resultString = response.Content.ReadAsStringAsync().Result;
                    if (resultString != null)
                    {
                        HostData = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_INTERNET_HOST>(resultString);
                        validData = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("GetDhcpHostData fail", ex);
            }
            return validData;
        }


        /// <summary>
        /// GET on system/sysinfo. The parameter hides the static SysInfoData field of the same
        /// name, so only the caller's reference is replaced.
        /// </summary>
        public static bool GetSystemInfoData(ref JSON_SYSTEM_INFO SysInfoData)
        {
            bool validData = false;

            string requestUriString = HTTP_URL + "system/sysinfo";

            try
            {
                HttpResponseMessage response = Client.GetAsync(requestUriString).Result;
                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.GetAsync(requestUriString).Result;
                }

                if (response.IsSuccessStatusCode)
                {
                    string resultString = response.Content.ReadAsStringAsync().Result;
                    if (resultString != null)
                    {
                        SysInfoData = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_SYSTEM_INFO>(resultString);
                        validData = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("GetSystemInfoData fail exception", ex);
            }
            return validData;
        }
        /// <summary>
        /// GET on system/devices. It has one retry after 500 ms, and the argument changes only on a
        /// success status.
        /// </summary>
        public static bool GetSystemDeviceData(ref JSON_SYSTEM_DEVICE SysDeviceData)
        {
            bool validData = false;

            string requestUriString = HTTP_URL + "system/devices";

            try
            {
                HttpResponseMessage response = Client.GetAsync(requestUriString).Result;
                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.GetAsync(requestUriString).Result;
                }

                if (response.IsSuccessStatusCode)
                {
                    string resultString = response.Content.ReadAsStringAsync().Result;
                    if (resultString != null)
                    {
                        SysDeviceData = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_SYSTEM_DEVICE>(resultString);
                        validData = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("GetSystemDeviceData fail", ex);
            }
            return validData;
        }
        /// <summary>
        /// GET on system/fwupdate, following the same request, retry and deserialize steps as the
        /// other Get methods.
        /// </summary>
        public static bool GetSystemFwUpdateData(ref JSON_SYSTEM_FW_UPDATE FwUpdateData)
        {
            bool validData = false;

            string requestUriString = HTTP_URL + "system/fwupdate";

            try
            {
                HttpResponseMessage response = Client.GetAsync(requestUriString).Result;
                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.GetAsync(requestUriString).Result;
                }

                if (response.IsSuccessStatusCode)
                {
                    string resultString = response.Content.ReadAsStringAsync().Result;
                    if (resultString != null)
                    {
                        FwUpdateData = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_SYSTEM_FW_UPDATE>(resultString);
                        validData = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("GetSystemFwUpdateData fail", ex);
            }
            return validData;
        }


        /// <summary>
        /// GET on application/usb. Here the retry follows straight after the failed status, with no
        /// 500 ms pause.
        /// </summary>
        public static bool GetUsbData(ref JSON_APP_USB UsbData)
        {
            bool validData = false;

            string requestUriString = HTTP_URL + "application/usb";

            try
            {
                HttpResponseMessage response = Client.GetAsync(requestUriString).Result;
                if (false == response.IsSuccessStatusCode)
                {
                    // No sleep before this second attempt, unlike the network and wifi getters.
                    response = Client.GetAsync(requestUriString).Result;
                }

                if (response.IsSuccessStatusCode)
                {
                    string resultString = response.Content.ReadAsStringAsync().Result;
                    if (resultString != null)
                    {
                        UsbData = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_APP_USB>(resultString);
                        validData = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("GetUsbData fail exception", ex);
            }
            return validData;
        }
        /// <summary>
        /// GET on application/usbinfo, again retried at once with no pause. The same path accepts
        /// the umount form in PostUnmountSambaData.
        /// </summary>
        public static bool GetUsbinfoData(ref JSON_APP_USBINFO UsbinfoData)
        {
            bool validData = false;

            string requestUriString = HTTP_URL + "application/usbinfo";

            try
            {
                HttpResponseMessage response = Client.GetAsync(requestUriString).Result;
                if (false == response.IsSuccessStatusCode)
                {                    
                    response = Client.GetAsync(requestUriString).Result;
                }

                if (response.IsSuccessStatusCode)
                {
                    string resultString = response.Content.ReadAsStringAsync().Result;
                    if (resultString != null)
                    {
                        UsbinfoData = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_APP_USBINFO>(resultString);

                        validData = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("GetUsbinfoData fail exception", ex);
            }
            return validData;
        }
        /// <summary>
        /// GET on application/samba, retried at once with no pause. PostSambaData writes to the
        /// same path.
        /// </summary>
        public static bool GetSambaData(ref JSON_APP_SAMBA SambaData)
        {
            bool validData = false;

            string requestUriString = HTTP_URL + "application/samba";

            try
            {
                HttpResponseMessage response = Client.GetAsync(requestUriString).Result;
                if (false == response.IsSuccessStatusCode)
                {
                    response = Client.GetAsync(requestUriString).Result;
                }

                if (response.IsSuccessStatusCode)
                {
                    string resultString = response.Content.ReadAsStringAsync().Result;
                    if (resultString != null)
                    {
                        SambaData = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_APP_SAMBA>(resultString);
                        validData = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("GetSambaData fail exception", ex);
            }
            return validData;
        }

        /// <summary>
        /// GET on wifi/ac. It has a 500 ms pause before its single retry, and the argument is
        /// unchanged on failure.
        /// </summary>
        public static bool GetWirelessAcData(ref JSON_WIRELESS_AC AcData)
        {
            bool validData = false;

            string requestUriString = HTTP_URL + "wifi/ac";

            try
            {
                HttpResponseMessage response = Client.GetAsync(requestUriString).Result;
                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.GetAsync(requestUriString).Result;
                }

                if (response.IsSuccessStatusCode)
                {
                    string resultString = response.Content.ReadAsStringAsync().Result;
                    if (resultString != null)
                    {
                        AcData = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_WIRELESS_AC>(resultString);
                        validData = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("GetWirelessAcData fail", ex);
            }
            return validData;
        }
        /// <summary>
        /// GET on wifi/ad, the same pattern as the ac variant with a different path and result
        /// type.
        /// </summary>
        public static bool GetWirelessAdData(ref JSON_WIRELESS_AD AdData)
        {
            bool validData = false;

            string requestUriString = HTTP_URL + "wifi/ad";

            try
            {
                HttpResponseMessage response = Client.GetAsync(requestUriString).Result;
                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.GetAsync(requestUriString).Result;
                }

                if (response.IsSuccessStatusCode)
                {
                    string resultString = response.Content.ReadAsStringAsync().Result;
                    if (resultString != null)
                    {
                        AdData = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_WIRELESS_AD>(resultString);
                        validData = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("GetWirelessAdData fail", ex);
            }
            return validData;
        }
        /// <summary>
        /// GET on wifi/ng. Unlike ac and ad there is no matching static snapshot field, so the
        /// caller must supply its own JSON_WIRELESS_NG.
        /// </summary>
        public static bool GetWirelessNgData(ref JSON_WIRELESS_NG NgData)
        {
            bool validData = false;

            string requestUriString = HTTP_URL + "wifi/ng";

            try
            {
                HttpResponseMessage response = Client.GetAsync(requestUriString).Result;
                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.GetAsync(requestUriString).Result;
                }

                if (response.IsSuccessStatusCode)
                {
                    string resultString = response.Content.ReadAsStringAsync().Result;
                    if (resultString != null)
                    {
                        NgData = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_WIRELESS_NG>(resultString);
                        validData = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("GetWirelessNgData fail", ex);
            }
            return validData;
        }

        /// <summary>
        /// GET on capability, deserialized into JSON_DEVICE_CAPABILITY.
        /// </summary>
        public static bool GetDeviceCapabilityData(ref JSON_DEVICE_CAPABILITY CapaData)
        {
            bool validData = false;

            string requestUriString = HTTP_URL + "capability";

            try
            {
                HttpResponseMessage response = Client.GetAsync(requestUriString).Result;
                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.GetAsync(requestUriString).Result;
                }

                if (response.IsSuccessStatusCode)
                {
                    string resultString = response.Content.ReadAsStringAsync().Result;
                    if (resultString != null)
                    {
                        CapaData = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_DEVICE_CAPABILITY>(resultString);
                        validData = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("GetDeviceCapabilityData fail", ex);
            }
            return validData;
        }
        /// <summary>
        /// GET on capability/all, a separate path and type from the single-capability getter above.
        /// </summary>
        public static bool GetAllDeviceCapabilityData(ref JSON_ALL_DEVICE_CAPABILITY CapaData)
        {
            bool validData = false;

            string requestUriString = HTTP_URL + "capability/all";

            try
            {
                HttpResponseMessage response = Client.GetAsync(requestUriString).Result;
                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.GetAsync(requestUriString).Result;
                }

                if (response.IsSuccessStatusCode)
                {
                    string resultString = response.Content.ReadAsStringAsync().Result;
                    if (resultString != null)
                    {
                        CapaData = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_ALL_DEVICE_CAPABILITY>(resultString);
                        validData = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("GetAllDeviceCapabilityData fail", ex);
            }
            return validData;
        }

        /// <summary>
        /// GET on changepwd, the same path that PostChangePwdData posts to.
        /// </summary>
        public static bool GetChangePwdData(ref JSON_CHANGE_PASSWORD ChangePwdData)
        {
            bool validData = false;

            string requestUriString = HTTP_URL + "changepwd";

            try
            {
                HttpResponseMessage response = Client.GetAsync(requestUriString).Result;
                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.GetAsync(requestUriString).Result;
                }

                if (response.IsSuccessStatusCode)
                {
                    string resultString = response.Content.ReadAsStringAsync().Result;
                    if (resultString != null)
                    {
                        ChangePwdData = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_CHANGE_PASSWORD>(resultString);
                        validData = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("GetChangePwdData fail", ex);
            }
            return validData;
        }
        // ------------------------------------------
        // POST
        // ------------------------------------------
        public static bool PostHostnameData(string HostName)
        {
            // Posts the hostname as a form field to the internet path. It returns true only when
            // the response body parses into an internet wrapper whose result is 0.
            bool isSucceeded = false;

            string requestUriString = HTTP_URL + "internet";

            try
            {
                // Sent as application/x-www-form-urlencoded, for example hostname=dock1.
                var formData = new[]
                {
                    new KeyValuePair<string, string>("hostname", HostName),
                };
                // The request blocks on .Result like the GETs; a timeout throws into the catch and
                // skips the retry.
                HttpResponseMessage response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;

                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    // A new FormUrlEncodedContent is built from the same formData array, so the
                    // retry sends identical fields.
                    response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;
                }

                // The body is read whatever the final status was. An error page that does not
                // parse as JSON throws into the catch and gives false.
                string responseString = response.Content.ReadAsStringAsync().Result;
                JSON_INTERNET_RESPONSE posResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_INTERNET_RESPONSE>(responseString);

                // A zero result code means success; any other code, including the table entries 1
                // to 6, leaves isSucceeded false.
                if (0 == posResponse.internet.result)
                {
                    isSucceeded = true;
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("PostHostnameData fail", ex);
            }
            return isSucceeded;
        }
        /// <summary>
        /// Posts the WAN settings as nine form fields to internet/wan and checks the internet
        /// wrapper's result for 0.
        /// </summary>
        public static bool PostWanData(WAN_FORMAT WanData)
        {
            bool isSucceeded = false;

            string requestUriString = HTTP_URL + "internet/wan";

            try
            {
                // Every field is sent on each call, even ones that do not fit the chosen protocol.
                // dns_server is the only one converted with ToString, because it is not a string.
                var formData = new[]
                {
                    new KeyValuePair<string, string>("protocol", WanData.protocol),
                    new KeyValuePair<string, string>("ipaddr", WanData.ipaddr),
                    new KeyValuePair<string, string>("netmask", WanData.netmask),
                    new KeyValuePair<string, string>("gateway", WanData.gateway),
                    new KeyValuePair<string, string>("dns_server", WanData.dns_server.ToString()),
                    new KeyValuePair<string, string>("dns_1", WanData.dns_1),
                    new KeyValuePair<string, string>("dns_2", WanData.dns_2),
                    new KeyValuePair<string, string>("username", WanData.username),
                    new KeyValuePair<string, string>("password", WanData.password),
                };
                HttpResponseMessage response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;

                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;
                }

                string responseString = response.Content.ReadAsStringAsync().Result;
                JSON_INTERNET_RESPONSE posResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_INTERNET_RESPONSE>(responseString);

                if (0 == posResponse.internet.result)
                {
                    isSucceeded = true;
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("PostWanData fail", ex);
            }
            return isSucceeded;
        }
        /// <summary>
        /// Posts the LAN ipaddr and netmask to internet/lan; success means an internet wrapper with
        /// result 0.
        /// </summary>
        public static bool PostLanData(LAN_FORMAT LanData)
        {
            bool isSucceeded = false;

            string requestUriString = HTTP_URL + "internet/lan";

            try
            {
                var formData = new[]
                {
                    new KeyValuePair<string, string>("ipaddr", LanData.ipaddr),
                    new KeyValuePair<string, string>("netmask", LanData.netmask),
                };
                HttpResponseMessage response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;

                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;
                }

                string responseString = response.Content.ReadAsStringAsync().Result;
                JSON_INTERNET_RESPONSE posResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_INTERNET_RESPONSE>(responseString);

                if (0 == posResponse.internet.result)
                {
                    isSucceeded = true;
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("PostLanData fail", ex);
            }
            return isSucceeded;
        }

        /// <summary>
        /// Posts the DHCP server settings to internet/dhcp and expects the internet wrapper in the
        /// reply.
        /// </summary>
        public static bool PostDhcpData(DHCP_FORMAT DhcpData)
        {
            bool isSucceeded = false;

            string requestUriString = HTTP_URL + "internet/dhcp";

            try
            {
                // All three values go through ToString, so the text the dock receives is each
                // field type's default string form.
                var formData = new[]
                {
                    new KeyValuePair<string, string>("dhcp_server", DhcpData.dhcp_server.ToString()),
                    new KeyValuePair<string, string>("start_ip", DhcpData.start_ip.ToString()),
                    new KeyValuePair<string, string>("end_ip", DhcpData.end_ip.ToString()),
                };

                HttpResponseMessage response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;

                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;
                }

                string responseString = response.Content.ReadAsStringAsync().Result;
                JSON_INTERNET_RESPONSE posResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_INTERNET_RESPONSE>(responseString);

                if (0 == posResponse.internet.result)
                {
                    isSucceeded = true;
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("PostDhcpData fail", ex);
            }
            return isSucceeded;
        }
        /// <summary>
        /// Adds a DHCP host entry (ip, mac, name) through internet/dhcp/host and checks the
        /// internet wrapper's result.
        /// </summary>
        public static bool PostDhcpHostData(HOST_FORMAT HostData)
        {
            bool isSucceeded = false;

            string requestUriString = HTTP_URL + "internet/dhcp/host";

            try
            {
                var formData = new[]
                {
                    new KeyValuePair<string, string>("ip", HostData.ip),
                    new KeyValuePair<string, string>("mac", HostData.mac),
                    new KeyValuePair<string, string>("name", HostData.name),
                };
                HttpResponseMessage response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;

                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;
                }

                string responseString = response.Content.ReadAsStringAsync().Result;
                JSON_INTERNET_RESPONSE posResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_INTERNET_RESPONSE>(responseString);

                if (0 == posResponse.internet.result)
                {
                    isSucceeded = true;
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("PostDhcpHostData fail", ex);
            }
            return isSucceeded;
        }
        /// <summary>
        /// Posts wireless settings to the wifi path chosen by type. The reply has a wifi wrapper
        /// instead of an internet one, and result 0 means success.
        /// </summary>
        public static bool PostWirelessData(WIRELESS_TYPE type, WIRELESS_FORMAT AC_AD_NG)
        {
            bool isSucceeded = false;
            string requestUriString = HTTP_URL;

            if (type == WIRELESS_TYPE.WIRELESS_AC)
            {
                requestUriString += "wifi/ac";
            }
            else if (type == WIRELESS_TYPE.WIRELESS_AD)
            {
                requestUriString += "wifi/ad";
            }
            else if (type == WIRELESS_TYPE.WIRELESS_NG)
            {
                requestUriString += "wifi/ng";
            }
            else
            {
                // Any other type returns false before any request is sent.
                return false;
            }

            try
            {
                var formData = new[]
                {
                    new KeyValuePair<string, string>("disabled", AC_AD_NG.disabled.ToString()),
                    new KeyValuePair<string, string>("ssid", AC_AD_NG.ssid),
                    new KeyValuePair<string, string>("channel", AC_AD_NG.channel.ToString()),
                    new KeyValuePair<string, string>("encryption", AC_AD_NG.encryption),
                    new KeyValuePair<string, string>("key", AC_AD_NG.key),
                    new KeyValuePair<string, string>("hwmode", AC_AD_NG.hwmode),
                };
                HttpResponseMessage response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;

                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;
                }

                string responseString = response.Content.ReadAsStringAsync().Result;
                // A reply without a wifi object makes posResponse.wifi null, and the
                // NullReferenceException is caught as a failure.
                JSON_WIFI_RESPONSE posResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_WIFI_RESPONSE>(responseString);

                if (0 == posResponse.wifi.result)
                {
                    isSucceeded = true;
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("PostWirelessData fail", ex);
            }
            return isSucceeded;
        }

        /// <summary>
        /// Posts account credentials to system/account and reads an account wrapper. The form key
        /// is spelled comfirm_password, and that exact key is what goes on the wire.
        /// </summary>
        public static bool PostAccountData(ACCOUNT_FORMAT account)
        {
            bool isSucceeded = false;

            string requestUriString = HTTP_URL + "system/account";

            try
            {
                var formData = new[]
                {
                    new KeyValuePair<string, string>("account",  account.account),
                    new KeyValuePair<string, string>("password", account.password),
                    new KeyValuePair<string, string>("comfirm_password", account.comfirm_password)
                };
                HttpResponseMessage response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;

                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;
                }

                string responseString = response.Content.ReadAsStringAsync().Result;
                JSON_ACCOUNT_RESPONSE posResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_ACCOUNT_RESPONSE>(responseString);

                if (0 == posResponse.account.result)
                {
                    isSucceeded = true;
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("PostAccountData fail", ex);
            }
            return isSucceeded;
        }

        /// <summary>
        /// Posts the four usb fields to application/usb and checks the application wrapper's result
        /// for 0.
        /// </summary>
        public static bool PostUsbData(USB_FORMAT usb)
        {
            bool isSucceeded = false;

            string requestUriString = HTTP_URL + "application/usb";

            try
            {
                var formData = new[]
                {
                    new KeyValuePair<string, string>("usb1", usb.usb1),
                    new KeyValuePair<string, string>("usb2", usb.usb2),
                    new KeyValuePair<string, string>("usb3", usb.usb3),
                    new KeyValuePair<string, string>("usb4", usb.usb4)
                };
                HttpResponseMessage response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;

                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;
                }

                string responseString = response.Content.ReadAsStringAsync().Result;
                JSON_APPLICATION_RESPONSE posResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_APPLICATION_RESPONSE>(responseString);

                if (0 == posResponse.application.result)
                {
                    isSucceeded = true;
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("PostUsbData fail", ex);
            }
            return isSucceeded;
        }

        /// <summary>
        /// Asks the dock to unmount by posting umount with the given number to application/usbinfo.
        /// The int parameter named port hides the class constant, so port.ToString() sends this
        /// argument, not 8000.
        /// </summary>
        public static bool PostUnmountSambaData(int port)
        {
            bool isSucceeded = false;

            string requestUriString = HTTP_URL + "application/usbinfo";

            try
            {
                var formData = new[]
                {
                    new KeyValuePair<string, string>("umount",  port.ToString())
                };
                HttpResponseMessage response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;

                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;
                }

                string responseString = response.Content.ReadAsStringAsync().Result;
                JSON_APPLICATION_RESPONSE posResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_APPLICATION_RESPONSE>(responseString);

                if (0 == posResponse.application.result)
                {
                    isSucceeded = true;
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("PostUnmountSambaData fail", ex);
            }
            return isSucceeded;
        }

        /// <summary>
        /// Posts to application/remount with a fixed sleep field of value 5 and no caller input;
        /// the application wrapper's result decides success.
        /// </summary>
        public static bool PostRemountSambaData()
        {
            bool isSucceeded = false;

            string requestUriString = HTTP_URL + "application/remount";

            try
            {
                var formData = new[]
                {
                    new KeyValuePair<string, string>("sleep", "5"),
                };
                HttpResponseMessage response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;

                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;
                }

                string responseString = response.Content.ReadAsStringAsync().Result;
                JSON_APPLICATION_RESPONSE posResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_APPLICATION_RESPONSE>(responseString);

                if (0 == posResponse.application.result)
                {
                    isSucceeded = true;
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("PostRemountSambaData fail", ex);
            }
            return isSucceeded;
        }

        /// <summary>
        /// Posts one share entry's five fields to application/samba; the reply is parsed as the
        /// application wrapper.
        /// </summary>
        public static bool PostSambaData(SAMBA_FORMAT Samba)
        {
            bool isSucceeded = false;

            string requestUriString = HTTP_URL + "application/samba";

            try
            {
                var formData = new[]
                {
                    new KeyValuePair<string, string>("entry_name", Samba.entry_name),
                    new KeyValuePair<string, string>("workgroup", Samba.workgroup),
                    new KeyValuePair<string, string>("read_only", Samba.read_only),
                    new KeyValuePair<string, string>("guest_ok", Samba.guest_ok),
                    new KeyValuePair<string, string>("users", Samba.users)
                };
                HttpResponseMessage response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;

                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;
                }

                string responseString = response.Content.ReadAsStringAsync().Result;
                JSON_APPLICATION_RESPONSE posResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_APPLICATION_RESPONSE>(responseString);

                if (0 == posResponse.application.result)
                {
                    isSucceeded = true;
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("PostSambaData fail", ex);
            }
            return isSucceeded;
        }

        /// <summary>
        /// Posts the same four user fields to login or logout according to type, then parses the
        /// wrapper that matches that type.
        /// </summary>
        public static bool PostLoginOutData(LOGIN_OUT type, USER_FORMAT Loginout)
        {
            bool isSucceeded = false;
            string requestUriString = HTTP_URL;

            // The two checks are separate ifs; for a LOGIN_OUT value that is neither, no suffix is
            // added, the post goes to the base URL, and neither parse branch below runs, so the
            // method returns false.
            if (type == LOGIN_OUT.DOCK_LOGIN)
            {
                requestUriString += "login";
            }
            if (type == LOGIN_OUT.DOCK_LOGOUT)
            {
                requestUriString += "logout";
            }

            try
            {
                var formData = new[]
                {
                    new KeyValuePair<string, string>("usergroup",  Loginout.usergroup),
                    new KeyValuePair<string, string>("password",   Loginout.password),
                    new KeyValuePair<string, string>("user_id",    Loginout.user_id),
                    new KeyValuePair<string, string>("mac",        Loginout.mac),
                };
                HttpResponseMessage response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;

                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;
                }

                string responseString = response.Content.ReadAsStringAsync().Result;
                // Login replies carry a login wrapper and logout replies a logout wrapper, so the
                // type must be checked again to pick the class to deserialize.
                if (type == LOGIN_OUT.DOCK_LOGIN)
                {
                    JSON_LOGIN_RESPONSE posResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_LOGIN_RESPONSE>(responseString);
                    if (0 == posResponse.login.result)
                    {
                        isSucceeded = true;
                    }
                }
                if (type == LOGIN_OUT.DOCK_LOGOUT)
                {
                    JSON_LOGOUT_RESPONSE posResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_LOGOUT_RESPONSE>(responseString);
                    if (0 == posResponse.logout.result)
                    {
                        isSucceeded = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("PostLoginOutData fail", ex);
            }
            return isSucceeded;
        }
        /// <summary>
        /// Posts user_id and mac to connect_dl or disconnectdl, chosen by type, and reads the
        /// wrapper of the same name. An unknown type behaves as in PostLoginOutData and yields
        /// false.
        /// </summary>
        public static bool PostConnectionData(CONNECTION_TYPE type, DEVICE_CONNECTION_FORMAT Connect)
        {
            bool isSucceeded = false;
            string requestUriString = HTTP_URL;

            // The path names differ in form (connect_dl has an underscore, disconnectdl does not),
            // and each wrapper property below matches its own path.
            if (type == CONNECTION_TYPE.DOCK_CONNECT)
            {
                requestUriString += "connect_dl";
            }
            if (type == CONNECTION_TYPE.DOCK_DISCONNECT)
            {
                requestUriString += "disconnectdl";
            }

            try
            {
                var formData = new[]
                {
                    new KeyValuePair<string, string>("user_id",    Connect.user_id),
                    new KeyValuePair<string, string>("mac",        Connect.mac),
                };
                HttpResponseMessage response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;

                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;
                }

                string responseString = response.Content.ReadAsStringAsync().Result;
                if (type == CONNECTION_TYPE.DOCK_CONNECT)
                {
                    JSON_CONNECT_RESPONSE posResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_CONNECT_RESPONSE>(responseString);
                    if (0 == posResponse.connect_dl.result)
                    {
                        isSucceeded = true;
                    }
                }
                if (type == CONNECTION_TYPE.DOCK_DISCONNECT)
                {
                    JSON_DISCONNECT_RESPONSE posResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_DISCONNECT_RESPONSE>(responseString);
                    if (0 == posResponse.disconnectdl.result)
                    {
                        isSucceeded = true;
                    }
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("PostConnectionData fail", ex);
            }
            return isSucceeded;
        }
        /// <summary>
        /// Posts usergroup and password to changepwd and treats result 0 in the changepwd wrapper
        /// as success. The static MiscPassword field has the matching argument type.
        /// </summary>
        public static bool PostChangePwdData(POST_CHANGE_PASSWORD Pwd)
        {
            bool isSucceeded = false;

            string requestUriString = HTTP_URL + "changepwd";

            try
            {
                var formData = new[]
                {
                    new KeyValuePair<string, string>("usergroup",  Pwd.usergroup),
                    new KeyValuePair<string, string>("password",   Pwd.password),
                };
                HttpResponseMessage response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;

                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;
                }

                string responseString = response.Content.ReadAsStringAsync().Result;
                JSON_CHANGE_PWD_RESPONSE posResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_CHANGE_PWD_RESPONSE>(responseString);
                if (0 == posResponse.changepwd.result)
                {
                    isSucceeded = true;
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("PostChangePwdData fail", ex);
            }
            return isSucceeded;
        }
        // ------------------------------------------
        // DELETE
        // ------------------------------------------
        public static bool DeleteDhcpHostData(int Index)
        {
            // Removes a DHCP host entry by index. It uses a POST with a delete field to
            // internet/dhcp/host, not an HTTP DELETE, and checks the internet wrapper's result.
            bool isSucceeded = false;

            string requestUriString = HTTP_URL + "internet/dhcp/host";

            try
            {
                // The index is sent as text, for example delete=3. The same path without this
                // field is what PostDhcpHostData uses to add an entry.
                var formData = new[]
                {
                    new KeyValuePair<string, string>("delete",  Index.ToString()),
                };
                HttpResponseMessage response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;

                if (false == response.IsSuccessStatusCode)
                {
                    System.Threading.Thread.Sleep(500);
                    response = Client.PostAsync(requestUriString, new FormUrlEncodedContent(formData)).Result;
                }

                string responseString = response.Content.ReadAsStringAsync().Result;
                JSON_INTERNET_RESPONSE posResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<JSON_INTERNET_RESPONSE>(responseString);

                if (0 == posResponse.internet.result)
                {
                    isSucceeded = true;
                }
            }
            catch (Exception ex)
            {
                WebRequestLog.Error("DeleteDhcpHostData fail", ex);
            }
            return isSucceeded;
        }
    }
}
