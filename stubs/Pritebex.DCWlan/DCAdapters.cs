// Stand-in for the Wi-Fi adapter's SDK (Pritebex.DCWlan), which drives a device and is not to be
// had here. It simulates one machine: the adapters plugged in, each adapter's P2P peers in range
// and the stations joined to its hosted network. A test or example sets these up through the
// members below and reads back what the SDK was asked to do.
using System;
using System.Collections.Generic;

namespace Pritebex.DCWlan
{
    public class DCAdaptersManager
    {
        private static readonly List<DCAdapter> plugged = new List<DCAdapter>();
        private static event DCEventHandler adaptersChanged;

        /// <summary>
        /// Raised on every manager when an adapter is plugged or unplugged.
        /// </summary>
        public event DCEventHandler BroadcastEvent;

        public DCAdaptersManager()
        {
            adaptersChanged += (sender, e) =>
            {
                if (BroadcastEvent != null)
                    BroadcastEvent(this, e);
            };
        }

        public DCAdapter[] m_adapters
        {
            get { return plugged.ToArray(); }
        }

        public static void Plug(DCAdapter adapter)
        {
            plugged.Add(adapter);
            adaptersChanged?.Invoke(null, new DCEventArgs { description = "Adapter plugged" });
        }

        public static void Unplug(DCAdapter adapter)
        {
            plugged.Remove(adapter);
            adaptersChanged?.Invoke(null, new DCEventArgs { description = "Adapter unplugged" });
        }
    }

    public class DCAdapter
    {
        public readonly DCWlanVInterface wlanInterface = new DCWlanVInterface();
    }

    public class DCWlanVInterface : IDisposable
    {
        public static bool wpaSupplicantEnabled;

        public event DCEventHandler ProcessEvent;

        public readonly Guid dcHostedAdapterGuid = Guid.NewGuid();
        public readonly DCHostVInterface hostInterface = new DCHostVInterface();
        public readonly DCP2PVInterface p2pInterface = new DCP2PVInterface();
        /// <summary>
        /// The profiles kept, oldest first.
        /// </summary>
        public readonly List<DCHostProfile> profiles = new List<DCHostProfile>();
        public bool disposed;

        public DCHostProfile GetFirstHostProfile()
        {
            return profiles.Count == 0 ? null : profiles[0];
        }

        public void CreateProfile(DCHostProfile profile)
        {
            profiles.Add(profile);
        }

        public void DeleteProfile(string profileName)
        {
            if (profiles.RemoveAll(p => p.profileName == profileName) == 0)
                throw new DCException("No profile named " + profileName);
        }

        /// <summary>
        /// Pushes settings to the P2P interface and returns it; turning P2P off returns null.
        /// </summary>
        public DCP2PVInterface EnableP2PMode(bool enable, DCP2PConfig settings)
        {
            if (!enable)
                return null;
            p2pInterface.P2PConfigUpdate(settings);
            return p2pInterface;
        }

        /// <summary>
        /// A peer comes in range and is reported.
        /// </summary>
        public void ShowPeer(DCP2PDevice peer)
        {
            p2pInterface.peers.Add(peer);
            ProcessEvent?.Invoke(this, new DCEventArgs { description = "P2P device found: " + peer.name });
        }

        public void AskToConnect(DCP2PDevice peer, DCP2PDevicePasswordType method)
        {
            ProcessEvent?.Invoke(this, new DCEventArgs
            {
                description = peer.name + " asks to connect",
                connectionRequest = new DCP2PConnectionRequest { device = peer, connMethod = method }
            });
        }

        public void Dispose()
        {
            disposed = true;
        }
    }

    public class DCP2PVInterface
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// The peers in range, in the order they were found.
        /// </summary>
        public readonly List<DCP2PDevice> peers = new List<DCP2PDevice>();
        /// <summary>
        /// A copy of the last settings pushed.
        /// </summary>
        public DCP2PConfig config;
        public DCP2PDevice connectedPeer;
        public DCP2PDevicePasswordType connectMethod;
        public string connectPin;
        public bool discoveryStopped;

        public DCP2PDevice[] GetPeerList()
        {
            return peers.ToArray();
        }

        public void StopDiscovery()
        {
            discoveryStopped = true;
        }

        public void ConnectPeer(DCP2PDevice peer)
        {
            Connect(peer, DCP2PDevicePasswordType.PBC, null);
        }

        public void ConnectPeerUsingPeerPin(DCP2PDevice peer, string pin)
        {
            Connect(peer, DCP2PDevicePasswordType.Pin, pin);
        }

        /// <summary>
        /// Returns a new 8-digit WPS PIN: seven random digits and their checksum digit.
        /// </summary>
        public string ConnectPeerUsingRandomPin(DCP2PDevice peer)
        {
            int digits = random.Next(10000000);
            int sum = 0;
            for (int n = digits, weight = 3; n > 0; n /= 10, weight = 4 - weight)
                sum += weight * (n % 10);
            string pin = (digits * 10 + (10 - sum % 10) % 10).ToString("D8");
            Connect(peer, DCP2PDevicePasswordType.Random_Pin, pin);
            return pin;
        }

        public void P2PConfigUpdate(DCP2PConfig settings)
        {
            config = new DCP2PConfig
            {
                devName = settings.devName,
                manufacturer = settings.manufacturer,
                modelNum = settings.modelNum,
                go_intent = settings.go_intent
            };
        }

        private void Connect(DCP2PDevice peer, DCP2PDevicePasswordType method, string pin)
        {
            if (!peers.Contains(peer))
                throw new DCException("Peer not in range");
            connectedPeer = peer;
            connectMethod = method;
            connectPin = pin;
        }
    }

    public class DCHostVInterface
    {
        /// <summary>
        /// The stations joined to the hosted network.
        /// </summary>
        public readonly List<DCDevice> stations = new List<DCDevice>();
        public bool disconnected;

        public DCDevice[] GetDeviceList()
        {
            return stations.ToArray();
        }

        public void DisconnectNetwork()
        {
            stations.Clear();
            disconnected = true;
        }
    }
}
