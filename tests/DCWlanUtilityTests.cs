/*
 * Exercises DCWlanUtility against the SDK types. Each test instance builds an adapter with two P2P
 * peers, a phone and a printer that is a network host, plus one hosted station. It plugs that
 * adapter into DCAdaptersManager and gives the wrapper a window handle. Most tests call Run first,
 * since before it the wrapper returns null or false without reaching the SDK. They then drive the
 * wrapper, or raise SDK events through the adapter, and check the SDK-side state and the messages
 * posted for the handle. Dispose tears everything down so no test sees another's state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;

using DCWlanWrap;
using Pritebex.DCWlan;
using Xunit;

// The stand-in SDK simulates one machine for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class DCWlanUtilityTests : IDisposable
{
    struct MSG
    {
        public IntPtr hwnd;
        public uint message;
        public IntPtr wParam;
        public IntPtr lParam;
    }

    /// <summary>
    /// With remove set to 1 (PM_REMOVE), each message is taken off the queue, so it is returned at
    /// most once.
    /// </summary>
    [DllImport("user32.dll")]
    static extern bool PeekMessageW(out MSG msg, IntPtr hwnd, uint min, uint max, uint remove);

    static int windows;

    /// <summary>
    /// The static counter gives each test instance a distinct handle value, starting at 0x2001.
    /// PeekMessageW, filtered on that handle, then sees only the messages posted for this instance.
    /// </summary>
    readonly IntPtr window = new IntPtr(0x2000 + ++windows);
    readonly DCAdapter adapter = new DCAdapter();
    readonly DCWlanVInterface wlan;
    readonly DCP2PVInterface p2p;
    readonly DCP2PDevice phone = Peer("Phone", "02-00-00-00-00-01", false);
    readonly DCP2PDevice printer = Peer("Printer", "02-00-00-00-00-02", true);
    readonly DCWlanUtility wrap;

    public DCWlanUtilityTests()
    {
        wlan = adapter.wlanInterface;
        p2p = wlan.p2pInterface;
        p2p.peers.AddRange(new[] { phone, printer });
        wlan.hostInterface.stations.Add(new DCDevice { name = "Laptop", ipAddress = IPAddress.Parse("10.1.2.3") });
        // The adapter is plugged after its peers and station are filled in and before the wrapper
        // exists, so Run finds exactly one adapter with that content.
        DCAdaptersManager.Plug(adapter);
        wrap = new DCWlanUtility();
        wrap.SetWindowsHandle(window);
    }

    public void Dispose()
    {
        // Teardown order: release the wrapper, unplug every adapter still in the manager (some
        // tests plug extra ones), then drain any messages left for this handle.
        wrap.Dispose();
        foreach (DCAdapter plugged in new DCAdaptersManager().m_adapters)
            DCAdaptersManager.Unplug(plugged);
        MSG msg;
        while (PeekMessageW(out msg, window, 0, 0, 1)) { }
    }

    /// <summary>
    /// Builds a peer whose interface address differs from its P2P device address. Setting bit 0x04
    /// of the first byte turns 02-00-00-00-00-02 into 06-00-00-00-00-02. ConnectByAddress has to
    /// match the second of these.
    /// </summary>
    static DCP2PDevice Peer(string name, string mac, bool host)
    {
        PhysicalAddress device = PhysicalAddress.Parse(mac);
        byte[] bytes = device.GetAddressBytes();
        bytes[0] |= 0x04;
        return new DCP2PDevice { name = name, p2pDeviceAddress = device, Address = new PhysicalAddress(bytes), isNetworkHost = host };
    }

    static sbyte[] Ansi(string text)
    {
        // The appended NUL lets the wrapper read the bytes as a C string. Casting through Array
        // reinterprets the byte[] as sbyte[] without copying, which the CLR permits for these two
        // element types.
        return (sbyte[])(Array)Encoding.ASCII.GetBytes(text + "\0");
    }

    /// <summary>
    /// The next message for the test's window, with the string it carries freed as the window
    /// would; null when none was posted.
    /// </summary>
    string TakeMessage(out MSG msg)
    {
        if (!PeekMessageW(out msg, window, 0, 0, 1))
            return null;
        // The peer list message carries its text in lParam with wParam zero, while the peer-found
        // message carries it in wParam with lParam zero. Whichever is non-zero holds the string.
        IntPtr text = msg.lParam != IntPtr.Zero ? msg.lParam : msg.wParam;
        string result = Marshal.PtrToStringAnsi(text);
        Marshal.FreeCoTaskMem(text);
        return result;
    }

    [Fact]
    public void RunTakesTheOnlyAdapterAndEnablesP2P()
    {
        Assert.True(wrap.Run());
        Assert.True(DCWlanVInterface.wpaSupplicantEnabled);
        Assert.Equal(Environment.MachineName, p2p.config.devName);
        // The single profile is the default that Run creates when the adapter keeps none.
        Assert.Single(wlan.profiles);
    }

    [Fact]
    public void RunFailsWithNoAdapterOrWithTwo()
    {
        // Two adapters make Run fail. The extra one is later unplugged through the manager's list
        // because no reference to it is kept.
        DCAdaptersManager.Plug(new DCAdapter());
        Assert.False(wrap.Run());
        DCAdaptersManager.Unplug(adapter);
        DCAdaptersManager.Unplug(new DCAdaptersManager().m_adapters[0]);
        Assert.False(wrap.Run());
    }

    [Fact]
    public void PeersListReturnsNamesAndPostsThemToTheWindow()
    {
        wrap.Run();

        // The posted string joins each peer as name+device address+number, ended by a backslash.
        // The device address is PhysicalAddress.ToString() without separators.
        Assert.Equal(new[] { "Phone", "Printer" }, wrap.GetPeersList());
        MSG msg;
        Assert.Equal("Phone+020000000001+1\\Printer+020000000002+2\\", TakeMessage(out msg));
        Assert.Equal(2032u, msg.message);
        Assert.Equal(IntPtr.Zero, msg.wParam);
    }

    [Fact]
    public void PeersListBeforeRunIsNullAndPostsNothing()
    {
        MSG msg;
        Assert.Null(wrap.GetPeersList());
        Assert.Null(TakeMessage(out msg));
    }

    [Fact]
    public void VirtualAdapterNameBeforeRunIsNull()
    {
        Assert.Null(wrap.GetVirtualAdapterName());
    }

    [Theory]
    [InlineData(CommonDef.CONN_METHOD_PBC, null, DCP2PDevicePasswordType.PBC)]
    [InlineData(CommonDef.CONN_METHOD_PIN_AS_PIN, "1234", DCP2PDevicePasswordType.Pin)]
    [InlineData(CommonDef.CONN_METHOD_PIN, null, DCP2PDevicePasswordType.Random_Pin)]
    public void ConnectUsesTheSdkCallOfEachMethod(int method, string pin, DCP2PDevicePasswordType used)
    {
        wrap.Run();

        Assert.True(wrap.Connect(phone, pin, method));
        Assert.Same(phone, p2p.connectedPeer);
        Assert.Equal(used, p2p.connectMethod);
        // In the PBC case no pin is passed, and GetMyPin is null because no PIN connect has run
        // yet, so connectPin must be null too. In the PIN case the wrapper generates the pin it
        // hands the SDK.
        Assert.Equal(pin ?? wrap.GetMyPin(), p2p.connectPin);
    }

    [Fact]
    public void ConnectRefusesAnUnknownMethodOrAMissingPin()
    {
        wrap.Run();

        // 99 is not a known method, and PIN_AS_PIN without a pin is refused; connectedPeer staying
        // null shows neither call reached the SDK.
        Assert.False(wrap.Connect(phone, "1234", 99));
        Assert.False(wrap.Connect(phone, null, CommonDef.CONN_METHOD_PIN_AS_PIN));
        Assert.Null(p2p.connectedPeer);
    }

    [Fact]
    public void ConnectIsFalseWhenTheSdkThrows()
    {
        wrap.Run();

        // "Gone" is absent from the adapter's peer list. The SDK's failure must come back from
        // Connect as false rather than as an exception.
        Assert.False(wrap.Connect(Peer("Gone", "02-00-00-00-00-09", false), null, CommonDef.CONN_METHOD_PBC));
    }

    [Fact]
    public void ConnectByAddressMatchesTheInterfaceAddress()
    {
        wrap.Run();

        // fixed pins both buffers for the duration of the call. The address is "060000000002", the
        // printer's interface address rather than its device address.
        fixed (char* address = printer.Address.ToString())
        fixed (sbyte* pin = Ansi("12345670"))
            Assert.Equal(true, wrap.ConnectByAddress(address, pin, CommonDef.CONN_METHOD_PIN_AS_PIN));
        Assert.Same(printer, p2p.connectedPeer);
        Assert.Equal("12345670", p2p.connectPin);
    }

    [Fact]
    public void ConnectByNameMatchesNameAndDeviceAddress()
    {
        wrap.Run();

        Assert.True(wrap.ConnectByName("Printer", "020000000002", null, CommonDef.CONN_METHOD_PBC));
        Assert.Same(printer, p2p.connectedPeer);
    }

    [Fact]
    public void ANameOrAddressThatDoesNotMatchConnectsNothing()
    {
        wrap.Run();

        Assert.False(wrap.ConnectByName("Printer", "020000000001", null, CommonDef.CONN_METHOD_PBC));
        // Matching is case-sensitive on the name, and the device address must agree as well.
        Assert.False(wrap.ConnectByName("printer", "020000000002", null, CommonDef.CONN_METHOD_PBC));
        // A P2P device address given to ConnectByAddress does not match, because that call
        // compares against the interface address.
        fixed (char* address = printer.p2pDeviceAddress.ToString())
            Assert.Equal(false, wrap.ConnectByAddress(address, null, CommonDef.CONN_METHOD_PBC));
        Assert.Null(p2p.connectedPeer);
    }

    [Fact]
    public void MyPinIsTheGeneratedOneUntilCleaned()
    {
        wrap.Run();
        Assert.Null(wrap.GetMyPin());

        wrap.Connect(phone, null, CommonDef.CONN_METHOD_PIN);

        // The generated pin is eight digits and is the same one passed to the SDK.
        Assert.Matches("^[0-9]{8}$", wrap.GetMyPin());
        Assert.Equal(p2p.connectPin, wrap.GetMyPin());
        wrap.CleanMyPin();
        Assert.Null(wrap.GetMyPin());
    }

    [Fact]
    public void NeighborListTracesEachStation()
    {
        StringWriter traces = new StringWriter();
        TextWriterTraceListener listener = new TextWriterTraceListener(traces);
        Trace.Listeners.Add(listener);
        try
        {
            wrap.Run();
            wrap.GetNeighborList();
        }
        finally
        {
            // Removing the listener in finally keeps it off the process-wide Trace.Listeners even
            // when the test fails.
            Trace.Listeners.Remove(listener);
        }
        Assert.Contains("name : Laptop ; ip : 10.1.2.3", traces.ToString());
    }

    [Fact]
    public void StopDiscoveryAndDisconnectReachTheSdkOnlyOnceRunning()
    {
        Assert.False(wrap.StopDiscovery());
        Assert.False(wrap.Disconnect());
        wrap.Run();

        Assert.True(wrap.StopDiscovery());
        Assert.True(p2p.discoveryStopped);
        Assert.True(wrap.Disconnect());
        Assert.True(wlan.hostInterface.disconnected);
        Assert.Empty(wlan.hostInterface.stations);
    }

    [Fact]
    public void SavedProfileIsKeptAsAUserProfileAndReplacesTheOldOne()
    {
        Assert.Null(wrap.LoadHostProfile());
        wrap.Run();
        DCHostProfile first = new DCHostProfile { profileName = "Home" };
        DCHostProfile second = new DCHostProfile { profileName = "Home", ssid = "HomeNet" };

        Assert.True(wrap.SaveHostProfile(first));
        Assert.True(wrap.SaveHostProfile(second));

        // Saving "Home" twice leaves two profiles, the default from Run and the second "Home". The
        // second replaced the first instead of being added.
        Assert.Equal(2, wlan.profiles.Count);
        Assert.Same(second, wlan.profiles[1]);
        Assert.Equal(DCProfileUserType.User, second.userType);
        // LoadHostProfile returns the first kept profile, here the default, not the last one
        // saved.
        Assert.Same(wlan.profiles[0], wrap.LoadHostProfile());
    }

    [Fact]
    public void ADefaultProfileIsMadeOnlyWhenNoneIsKept()
    {
        DCHostProfile kept = new DCHostProfile { profileName = "Office" };
        wlan.profiles.Add(kept);
        wrap.Run();
        Assert.Same(kept, Assert.Single(wlan.profiles));
        // Run adopts the kept profile instead of adding a default, and sets its P2P device name.
        Assert.Equal(Environment.MachineName, kept.p2pSettings.devName);

        wlan.profiles.Clear();
        DCHostProfile made = wrap.LoadHostProfile();

        Assert.Same(made, Assert.Single(wlan.profiles));
        Assert.Equal(Environment.MachineName, made.ssid);
        Assert.Equal(DCAuthMethod.WPA2PSK, made.authentication);
        // A second load returns the profile already made without adding another.
        Assert.Same(made, wrap.LoadHostProfile());
        Assert.Single(wlan.profiles);
    }

    [Fact]
    public void P2PConfigUpdatesArePushedToTheSdk()
    {
        wrap.Run();
        Assert.Equal("Briveria", wrap.GetP2PConfig().manufacturer);

        wrap.UpdateGroupIntent(15);
        Assert.Equal(15, p2p.config.go_intent);

        DCP2PConfig config = new DCP2PConfig { devName = "Other", go_intent = 3 };
        wrap.UpdateP2PConfig(config);
        Assert.Same(config, wrap.GetP2PConfig());
        Assert.Equal("Other", p2p.config.devName);
    }

    [Fact]
    public void AGroupIntentOutsideItsRangePushesNothing()
    {
        wrap.Run();
        DCP2PConfig pushed = p2p.config;

        // The range check accepts 15 and refuses 16 and -1. Assert.Same proves the config object
        // in the SDK was not replaced.
        wrap.UpdateGroupIntent(16);
        wrap.UpdateGroupIntent(-1);

        Assert.Same(pushed, p2p.config);
    }

    [Fact]
    public void SubNetworkIsSetOnTheKeptProfile()
    {
        wrap.Run();

        Assert.True(wrap.SetSubNetwork(10, 20, 30, 0));

        Assert.Equal(IPAddress.Parse("10.20.30.0"), Assert.Single(wlan.profiles).dhcpSettings.subnet);
    }

    [Fact]
    public void AnAdapterUnpluggedAndPluggedAgainIsReleasedAndTaken()
    {
        wrap.Run();

        // Unplugging makes the wrapper release the adapter: the interface is disposed, discovery
        // is stopped, and queries return null.
        DCAdaptersManager.Unplug(adapter);
        Assert.True(wlan.disposed);
        Assert.True(p2p.discoveryStopped);
        Assert.Null(wrap.GetPeersList());

        DCAdapter other = new DCAdapter();
        other.wlanInterface.p2pInterface.peers.Add(phone);
        // The wrapper takes the new adapter on plug without another Run, and lists its peers.
        DCAdaptersManager.Plug(other);
        Assert.Equal(new[] { "Phone" }, wrap.GetPeersList());
    }

    [Fact]
    public void APeerFoundIsPostedToTheWindow()
    {
        wrap.Run();

        wlan.ShowPeer(Peer("Camera", "02-00-00-00-00-03", false));

        MSG msg;
        Assert.Equal("P2P device found: Camera", TakeMessage(out msg));
        Assert.Equal(2032u, msg.message);
        Assert.Equal(IntPtr.Zero, msg.lParam);
    }

    [Theory]
    [InlineData(DCP2PDevicePasswordType.PBC, DCP2PDevicePasswordType.PBC)]
    [InlineData(DCP2PDevicePasswordType.Random_Pin, DCP2PDevicePasswordType.Random_Pin)]
    [InlineData(DCP2PDevicePasswordType.PinDisplayed, null)]
    public void APeerAskingToConnectIsAnsweredByItsMethod(DCP2PDevicePasswordType asked, DCP2PDevicePasswordType? used)
    {
        wrap.Run();

        // PBC and Random_Pin requests are answered with the same method; a PinDisplayed request is
        // not answered. In every case GetMyPin matches the pin given to the SDK, and no window
        // message is posted for a request.
        wlan.AskToConnect(phone, asked);

        Assert.Equal(used, p2p.connectedPeer == null ? (DCP2PDevicePasswordType?)null : p2p.connectMethod);
        Assert.Equal(p2p.connectPin, wrap.GetMyPin());
        MSG msg;
        Assert.Null(TakeMessage(out msg));
    }

    [Fact]
    public void EverySdkEventReachesP2PEventHandler()
    {
        string seen = "";
        // Subscribed before Run; descriptions are appended in the order the SDK raised the events.
        wrap.P2PEventHandler += (sender, e) => seen += e.description + ";";
        wrap.Run();

        wlan.ShowPeer(Peer("Camera", "02-00-00-00-00-03", false));
        wlan.AskToConnect(phone, DCP2PDevicePasswordType.PBC);

        Assert.Equal("P2P device found: Camera;Phone asks to connect;", seen);
    }

    [Fact]
    public void DisposeReleasesTheAdapterAndStopsListening()
    {
        bool raised = false;
        wrap.P2PEventHandler += (sender, e) => raised = true;
        wrap.Run();

        wrap.Dispose();

        Assert.True(wlan.disposed);
        Assert.True(p2p.discoveryStopped);
        Assert.True(wlan.hostInterface.disconnected);
        // An event raised after Dispose must no longer reach handlers.
        wlan.ShowPeer(Peer("Camera", "02-00-00-00-00-03", false));
        Assert.False(raised);
        Assert.Null(wrap.GetPeersList());
    }
}
