// Stand-in for the Wi-Fi adapter's SDK (Pritebex.DCWlan), which drives a device and is not to be
// had here: the data types, events and enums that the wrapper uses.
using System;
using System.Net;
using System.Net.NetworkInformation;

namespace Pritebex.DCWlan
{
    public delegate void DCEventHandler(object sender, DCEventArgs e);

    public class DCEventArgs : EventArgs
    {
        public string description;
        /// <summary>
        /// Set when the event is a peer asking to connect, null for any other event.
        /// </summary>
        public DCP2PConnectionRequest connectionRequest;
    }

    public class DCException : Exception
    {
        public DCException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A station joined to the hosted network.
    /// </summary>
    public class DCDevice
    {
        public string name;
        public IPAddress ipAddress;
    }

    public class DCP2PDevice
    {
        public string name;
        public PhysicalAddress p2pDeviceAddress;
        /// <summary>
        /// The peer's interface address, which differs from its P2P device address.
        /// </summary>
        public PhysicalAddress Address;
        public bool isNetworkHost;
    }

    public class DCP2PConnectionRequest
    {
        public DCP2PDevice device;
        public DCP2PDevicePasswordType connMethod;
    }

    public class DCP2PConfig
    {
        public string devName;
        public string manufacturer;
        public string modelNum;
        public int go_intent;
    }

    public class DCDhcpSettings
    {
        public IPAddress subnet;
    }

    public class DCHostProfile
    {
        public string profileName;
        public DCProfileUserType userType;
        public bool autoConnect;
        public DCNetworkType networkType;
        public DCAPWirelessBand hostapBand;
        public int hostChannel;
        public DCPreamble hostpreamble;
        public int hostBeaconInterval;
        public int hostDTIM;
        public int hostKeyindex;
        public DCAuthMethod authentication;
        public DCEncryptionMethod encryption;
        public string ssid;
        public DCP2PConfig p2pSettings = new DCP2PConfig();
        public DCDhcpSettings dhcpSettings = new DCDhcpSettings();
    }

    public enum DCProfileUserType { User }

    public enum DCNetworkType { Infrastructure }

    public enum DCAPWirelessBand { B_G }

    public enum DCPreamble { Auto }

    public enum DCAuthMethod { WPA2PSK }

    public enum DCEncryptionMethod { AES }

    public enum DCP2PDevicePasswordType { Default, PBC, Pin, PinDisplayed, PinKeypadRequired, Random_Pin }
}
