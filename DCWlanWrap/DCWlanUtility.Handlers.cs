using System;

using Pritebex.DCWlan;

namespace DCWlanWrap
{
    public partial class DCWlanUtility
    {
        private string QueryComputerName()
        {
            return Environment.MachineName;
        }

        /// <summary>
        /// The manager reports an adapter plugged or unplugged. Without an adapter the wrapper
        /// tries to take one; with one it releases it once none remain.
        /// </summary>
        private void AdapterManagerEventHandler(object sender, DCEventArgs e)
        {
            _mutx.WaitOne();
            try
            {
                if (_adapter == null)
                    InitAdapter();
                else
                    RemoveAdapter();
            }
            finally
            {
                _mutx.ReleaseMutex();
            }
        }

        /// <summary>
        /// Every SDK event goes on to P2PEventHandler. A peer asking to connect is answered with
        /// its own pairing method; any other event is a peer found and is posted to the window.
        /// </summary>
        private void AdapterEventHandler(object sender, DCEventArgs e)
        {
            if (P2PEventHandler != null)
                P2PEventHandler(sender, e);

            DCP2PConnectionRequest request = e.connectionRequest;
            if (request != null)
            {
                DisplayMessage("Connection request, method : " + GetConnectionTypeFromReq(request));
                Connect(request.device, null, GetConnectionIntFromReq(request));
            }
            else
                OnP2PDeviceDiscovered(WM_NOTIFY_P2P_DEVICE_DISCOVERED, e);
        }

        private void InternalDispose()
        {
            StopDiscovery();
            Disconnect();

            if (_adapterMngr != null)
                _adapterMngr.BroadcastEvent -= new DCEventHandler(AdapterManagerEventHandler);
            if (_wlanInterface != null)
            {
                _wlanInterface.ProcessEvent -= new DCEventHandler(AdapterEventHandler);
                _wlanInterface.Dispose();
            }
            Init();
            _mutx.Close();
        }
    }
}
