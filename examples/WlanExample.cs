/*
 * Builds an adapter with three peers and a joined station, plugs it in, then drives DCWlanUtility
 * through discovery, three connections with different pairing methods, and PIN, profile, subnet
 * and intent calls. It then has the SDK raise a new peer and a connection request, and shuts
 * everything down. After most steps it prints what the wrapper returned beside the SDK fields that
 * record what was asked of it.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

using DCWlanWrap;
using Pritebex.DCWlan;

namespace Examples
{
    /// <summary>
    /// Does the native caller's part: sets up the stand-in machine, drives DCWlanUtility and reads
    /// the messages it posts back as the app's window would.
    /// </summary>
    static class WlanExample
    {
        struct MSG
        {
            public IntPtr hwnd;
            public uint message;
            public IntPtr wParam;
            public IntPtr lParam;
        }

        /// <summary>
        /// remove = 1 is PM_REMOVE, which takes the message off the queue; a min and max of 0
        /// accept any message number.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool PeekMessageW(out MSG msg, IntPtr hwnd, uint min, uint max, uint remove);

        /// <summary>
        /// This handle is given to SetWindowsHandle and used as PeekMessageW's filter, so only
        /// messages posted to it are read.
        /// </summary>
        static readonly IntPtr window = new IntPtr(0x1001);

        public static unsafe void Run()
        {
            Trace.Listeners.Add(new ConsoleTraceListener());

            DCAdapter adapter = new DCAdapter();
            DCWlanVInterface wlan = adapter.wlanInterface;
            DCP2PDevice phone = Peer("Phone", "02-11-22-33-44-01", false);
            DCP2PDevice printer = Peer("Printer", "02-11-22-33-44-02", true);
            DCP2PDevice tv = Peer("TV", "02-11-22-33-44-03", false);
            wlan.p2pInterface.peers.AddRange(new[] { phone, printer, tv });
            wlan.hostInterface.stations.Add(new DCDevice { name = "Laptop", ipAddress = IPAddress.Parse("192.168.137.20") });
            // The adapter is plugged in before the wrapper is made, so the manager's static list
            // already holds it when the wrapper starts.
            DCAdaptersManager.Plug(adapter);

            DCWlanUtility wrap = new DCWlanUtility();
            wrap.P2PEventHandler += (sender, e) => Console.WriteLine("P2PEventHandler: " + e.description);
            wrap.SetWindowsHandle(window);
            Console.WriteLine("Run: " + wrap.Run());

            Console.WriteLine("GetPeersList: " + string.Join(", ", wrap.GetPeersList()));
            ReadWindowMessage();

            // fixed pins the byte array and the string so the raw pointers stay valid for the
            // calls inside. The string pointer reaches a terminating null, as runtime strings keep
            // one.
            fixed (sbyte* pin = Ansi("12345670"))
            fixed (char* address = tv.Address.ToString())
            {
                Console.WriteLine("ConnectByName Phone, PBC: " + wrap.ConnectByName("Phone", phone.p2pDeviceAddress.ToString(), null, CommonDef.CONN_METHOD_PBC));
                Report(wlan);
                // CONN_METHOD_PIN_AS_PIN equals ConnectionTypes.UseTheirPin, so 12345670 is passed
                // as the peer's PIN.
                Console.WriteLine("ConnectByAddress " + tv.Address + ", their PIN: " + wrap.ConnectByAddress(address, pin, CommonDef.CONN_METHOD_PIN_AS_PIN));
                Report(wlan);
            }
            Console.WriteLine("Connect Printer, my PIN: " + wrap.Connect(printer, null, CommonDef.CONN_METHOD_PIN));
            Report(wlan);
            Console.WriteLine("GetMyPin: " + wrap.GetMyPin());
            wrap.CleanMyPin();
            Console.WriteLine("GetMyPin after CleanMyPin: " + (wrap.GetMyPin() ?? "null"));

            DCHostProfile profile = wrap.LoadHostProfile();
            Console.WriteLine("LoadHostProfile: ssid " + profile.ssid + ", " + profile.authentication + "/" + profile.encryption);
            Console.WriteLine("SetSubNetwork 192.168.50.0: " + wrap.SetSubNetwork(192, 168, 50, 0) + ", kept subnet " + wlan.GetFirstHostProfile().dhcpSettings.subnet);
            wrap.UpdateGroupIntent(12);
            Console.WriteLine("UpdateGroupIntent 12, GetP2PConfig: " + wrap.GetP2PConfig().devName + " intent " + wrap.GetP2PConfig().go_intent + ", pushed intent " + wlan.p2pInterface.config.go_intent);

            Console.WriteLine("GetNeighborList:");
            wrap.GetNeighborList();

            // Raising ProcessEvent reaches the wrapper's AdapterEventHandler. It calls
            // P2PEventHandler and, since no request is attached, posts a device-found message that
            // ReadWindowMessage reads next.
            wlan.ShowPeer(Peer("Camera", "02-11-22-33-44-04", false));
            ReadWindowMessage();
            // This event carries a request, so the handler connects back to the phone with the
            // method taken from the request, and Report shows the outcome.
            wlan.AskToConnect(phone, DCP2PDevicePasswordType.PBC);
            Report(wlan);

            Console.WriteLine("GetVirtualAdapterName: " + (wrap.GetVirtualAdapterName() ?? "none on this machine"));
            Console.WriteLine("StopDiscovery: " + wrap.StopDiscovery() + ", SDK discovery stopped: " + wlan.p2pInterface.discoveryStopped);
            Console.WriteLine("Disconnect: " + wrap.Disconnect() + ", stations left: " + wlan.hostInterface.GetDeviceList().Length);
            wrap.Dispose();
            Console.WriteLine("Dispose: wlan interface disposed: " + wlan.disposed);
            // The plugged list is static, so unplugging leaves the machine with no adapters for
            // any later run.
            DCAdaptersManager.Unplug(adapter);
        }

        static DCP2PDevice Peer(string name, string mac, bool host)
        {
            PhysicalAddress device = PhysicalAddress.Parse(mac);
            byte[] bytes = device.GetAddressBytes();
            // Setting bit 0x04 makes the interface address differ from the device address:
            // 02-11-22-33-44-03 gives 06-11-22-33-44-03.
            bytes[0] |= 0x04;
            return new DCP2PDevice { name = name, p2pDeviceAddress = device, Address = new PhysicalAddress(bytes), isNetworkHost = host };
        }

        static sbyte[] Ansi(string text)
        {
            // The appended null terminates the string for native readers, so 12345670 becomes 9
            // bytes. The runtime allows a byte[] to be cast to sbyte[] through Array.
            return (sbyte[])(Array)System.Text.Encoding.ASCII.GetBytes(text + "\0");
        }

        static void Report(DCWlanVInterface wlan)
        {
            DCP2PVInterface p2p = wlan.p2pInterface;
            Console.WriteLine("  SDK connected " + p2p.connectedPeer.name + " by " + p2p.connectMethod + (p2p.connectPin == null ? "" : " with PIN " + p2p.connectPin));
        }

        /// <summary>
        /// Takes the next message for the window, as its message loop would, and frees the string
        /// that the wrapper handed over.
        /// </summary>
        static void ReadWindowMessage()
        {
            MSG msg;
            if (!PeekMessageW(out msg, window, 0, 0, 1))
            {
                Console.WriteLine("  no message posted");
                return;
            }
            // The string comes in lParam, or in wParam when lParam is zero. It is read as ANSI up
            // to its null and then freed with FreeCoTaskMem, so whoever posts it must allocate it
            // with the COM task allocator.
            IntPtr text = msg.lParam != IntPtr.Zero ? msg.lParam : msg.wParam;
            Console.WriteLine("  window got message " + msg.message + ": " + Marshal.PtrToStringAnsi(text));
            Marshal.FreeCoTaskMem(text);
        }
    }
}
