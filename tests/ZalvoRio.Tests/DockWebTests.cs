using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DockingManager;
using NativeWifi;
using Xunit;
using static ZalvoRio.Tests.MainWindowTests;

namespace ZalvoRio.Tests
{
    /// <summary>The dock's web service as the program uses it, and the slot rules.</summary>
    [Collection("App")]
    public class DockWebTests
    {
        private const string Home = "ProDock-Home";
        private readonly AppFixture app;

        public DockWebTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public async Task RequestWebUsbInformationFillsTheDockData()
        {
            Assert.True(await Connect());
            // Fresh empty objects, so the asserts below prove that RequestWebUsbInformation filled
            // them and did not leave values from an earlier test.
            WebRequest.ApplicationUsb = new JSON_APP_USB();
            WebRequest.ApplicationUsbInfo = new JSON_APP_USBINFO();
            WebRequest.ApplicationSamba = new JSON_APP_SAMBA();
            WebRequest.SysInfoData = new JSON_SYSTEM_INFO();

            Assert.True(fmMain.RequestWebUsbInformation());
            Assert.Equal("nas", WebRequest.ApplicationUsb.application.usb.usb1);
            Assert.Equal("/mnt/sda1", WebRequest.ApplicationUsbInfo.application.usbinfo.Single(u => u.usbport == 1).mount);
            Assert.Equal("share", WebRequest.ApplicationSamba.application.samba.entry_name);
            Assert.Equal("1.0.8", WebRequest.SysInfoData.system.sysinfo.version);
        }

        [Fact]
        public async Task NasEjectUnmountsThePortAndRemountBringsItBack()
        {
            Assert.True(await Connect());
            bool shown = ShowMain(app);
            PictureBox exit = C<PictureBox>(app, "picNasExit1");
            try
            {
                // Starts only from a mounted port 1 with its eject and explore controls shown, a
                // cached port value of 1 and no connect dialog open.
                app.Until(() => Slot(app, 1) == "NAS 1|White|picNasExit1,btnExplore1" && CachedPort1() == 1 && fmMain.dlgConnect == null);
                // Marks the transcript length so that only output written after the click is
                // searched.
                int mark = app.Transcript().Length;
                app.Call(app.Main, "picNasExit1_Click", exit, EventArgs.Empty);
                // Asks the service, not the cached value, so this checks that the eject reached
                // the dock.
                Assert.Equal(0, ServicePort1());
                // The eject's refresh runs, not only the refresh thread's next round.
                Assert.Contains("GetDockStatus()", app.Transcript().Substring(mark));
                app.Until(() => CachedPort1() == 0 && Slot(app, 1) == "NAS 1|Gray|");

                // The same handler on the same control now remounts, because the port is
                // unmounted.
                app.Call(app.Main, "picNasExit1_Click", exit, EventArgs.Empty);
                Assert.Equal(1, ServicePort1());
                app.Until(() => Slot(app, 1) == "NAS 1|White|picNasExit1,btnExplore1");
            }
            finally
            {
                // If the test stopped after the eject, this remounts port 1 so the shared service
                // is left as the other tests expect.
                if (ServicePort1() != 1)
                {
                    WebRequest.PostRemountSambaData();
                }
                Restore(app, shown);
            }
        }

        [Fact]
        public async Task WanSettingIsReadChangedAndReadBack()
        {
            Assert.True(await Connect());
            JSON_INTERNET_WAN wan = null;
            Assert.True(WebRequest.GetWanData(ref wan));
            WAN_FORMAT before = wan.internet.wan;
            Assert.Equal("dhcp 10.0.0.23 0", Wan(before));
            try
            {
                // Netmask, gateway and DNS addresses are copied, so only the protocol, the address
                // and dns_server change.
                WAN_FORMAT changed = new WAN_FORMAT { protocol = "static", ipaddr = "10.0.0.99", netmask = before.netmask,
                    gateway = before.gateway, dns_server = 1, dns_1 = before.dns_1, dns_2 = before.dns_2, username = "", password = "" };
                Assert.True(WebRequest.PostWanData(changed));
                Assert.True(WebRequest.GetWanData(ref wan));
                Assert.Equal("static 10.0.0.99 1", Wan(wan.internet.wan));
            }
            finally
            {
                // Puts the starting setting back; the result is not checked.
                WebRequest.PostWanData(before);
            }
        }

        // Location's 4th character picks the slot (4, 1, 2, 3 -> slots 1-4, first device wins);
        // DisplayLink devices fill the display list in order.
        [Fact]
        public void StationDevicesMapToSlotsByPortDigit()
        {
            WlanClient.WlanInterface iface = PauseRefresh();
            UsbDevice[] slots = { fmMain.UsbDevice1, fmMain.UsbDevice2, fmMain.UsbDevice3, fmMain.UsbDevice4 };
            // A copy, because the restore below writes the saved entries back into the same array
            // object with CopyTo.
            UsbDevice[] displays = (UsbDevice[])fmMain.DisplayPortDevices.Clone();
            DockStation station = Station(Home, true, false);
            station.Devices = new[] { Dev("DisplayLink Graphics", "USB5D1"), Dev("a", "USB4"), Dev("b", "USB1M"),
                Dev("c", "USB2"), Dev("d", "USB3"), Dev("e", "USB4"), Dev("DisplayLink Graphics 2", "USB5D2") };
            try
            {
                app.Ui(() => app.Main.GetAllUsbDevicesFromStation(station, false));
                // Traced: USB4 gives a slot 1, USB1M b slot 2, USB2 c slot 3, USB3 d slot 4, and
                // the second USB4 device, e, is dropped because a already holds slot 1.
                Assert.Equal("a,b,c,d", string.Join(",", new[] { fmMain.UsbDevice1, fmMain.UsbDevice2, fmMain.UsbDevice3, fmMain.UsbDevice4 }.Select(d => d.DeviceName)));
                // The two DisplayLink devices fill display entries 0 and 1 in the order given, and
                // the third entry stays empty.
                Assert.Equal("DisplayLink Graphics,DisplayLink Graphics 2,", string.Join(",", fmMain.DisplayPortDevices.Take(3).Select(d => d == null ? "" : d.DeviceName)));
            }
            finally
            {
                fmMain.UsbDevice1 = slots[0];
                fmMain.UsbDevice2 = slots[1];
                fmMain.UsbDevice3 = slots[2];
                fmMain.UsbDevice4 = slots[3];
                displays.CopyTo(fmMain.DisplayPortDevices, 0);
                Resume(app, iface, true);
            }
        }

        // The port's NAS setting on the dock wins over the USB storage docked on that slot.
        [Fact]
        public void NasSettingWinsOverDockedUsbDevice()
        {
            bool shown = ShowMain(app);
            WlanClient.WlanInterface iface = PauseRefresh();
            JSON_APP_USB before = WebRequest.ApplicationUsb;
            try
            {
                Assert.Equal("USB Storage|White|btnExplore2", Redraw(app, 2));
                WebRequest.ApplicationUsb = new JSON_APP_USB
                {
                    application = new JSON_APP_USB_FORMAT
                    {
                        usb = new USB_FORMAT { usb1 = "usb", usb2 = "nas", usb3 = "usb", usb4 = "usb" },
                        port = new PORT_FORMAT()
                    }
                };
                // The same docked storage now shows as gray NAS 2 with no controls, because the
                // port values are left at their PORT_FORMAT defaults.
                Assert.Equal("NAS 2|Gray|", Redraw(app, 2));
            }
            finally
            {
                WebRequest.ApplicationUsb = before;
                // Redraws every slot from the restored settings, so later tests do not see the NAS
                // 2 drawing.
                app.Call(app.Main, "UpdateAllUsbDevice");
                Resume(app, iface, shown);
            }
        }

        [Fact]
        public void ScanKeepsOnlyElevenAdDocksThatAreNotBusy()
        {
            WlanClient.WlanInterface iface = PauseRefresh();
            DockStation[] scan = fmMain.DockStationScanResult;
            try
            {
                // Three stations that differ only in the 11ad flag and the busy flag; only the
                // 11ad station that is not busy is kept.
                fmMain.Parse11adServer(new[] { Station("free", true, false), Station("busy", true, true), Station("legacy", false, false) });
                Assert.Equal(new[] { "free" }, fmMain.CopyDockStationScanResult().Select(s => s.Name));
            }
            finally
            {
                fmMain.DockStationScanResult = scan;
                Resume(app, iface, true);
            }
        }

        private static Task<bool> Connect()
        {
            WebRequest.DockIpAddress = "127.0.0.1";
            return WebRequest.ConnectWebServer();
        }

        // port.usb1 as the program last read it, -1 while not read.
        private static int CachedPort1()
        {
            JSON_APP_USB usb = WebRequest.ApplicationUsb;
            return usb == null || usb.application == null || usb.application.port == null ? -1 : usb.application.port.usb1;
        }

        private static int ServicePort1()
        {
            JSON_APP_USB usb = null;
            // Reads the service itself and fails the test if the read does not succeed.
            Assert.True(WebRequest.GetUsbData(ref usb));
            return usb.application.port.usb1;
        }

        private static string Wan(WAN_FORMAT wan)
        {
            return wan.protocol + " " + wan.ipaddr + " " + wan.dns_server;
        }

        private static UsbDevice Dev(string name, string location)
        {
            // Every device is docked and of class Other, so only the name and Location decide
            // where it goes.
            return new UsbDevice { DeviceName = name, Location = location, IsDocked = true, Class = UsbDeviceClass.Other };
        }

        private static DockStation Station(string name, bool is11ad, bool busy)
        {
            // An empty device array, which tests such as StationDevicesMapToSlotsByPortDigit
            // replace.
            return new DockStation { Name = name, IsBusy = busy, ChosenNetworkEntry = new NetworkEntry { Name = name, Is11ad = is11ad }, Devices = new UsbDevice[0] };
        }
    }
}
