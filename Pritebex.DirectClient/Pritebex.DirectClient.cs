using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.NetworkInformation;
using System.ComponentModel;

namespace Pritebex.DirectClient
{
    #region Interfaces


    /// <summary>
    /// Direct Device interface that the client and service use to communicate with each other.
    /// </summary>
    public interface DirectDevice : INotifyPropertyChanged
    {
        #region properties

        /// <summary>
        /// The device name.
        /// </summary>
        string name { get;}

        /// <summary>
        /// The device service description.
        /// </summary>
        string serviceDescription { get;}

        /// <summary>
        /// The current device address.
        /// </summary>
        PhysicalAddress address { get;}

        /// <summary>
        /// The device IP address.
        /// </summary>
        IPAddress ipAddress { get;}

        /// <summary>
        /// The Wi-Fi services handled by the device.
        /// </summary>
        ServiceType service { get;}

        /// <summary>
        /// The connection status.
        /// </summary>
        DirectDeviceStatus status { get;}

        /// <summary>
        /// Identifies whether the device has some sort of connection to it (either temporary or permanent.)
        /// </summary>
        bool IsReconnectable { get; }

        /// <summary>
        /// The object user's data.
        /// </summary>
        object Tag { get;}

        /// <summary>
        /// Identifies whether the device has the optional Wi-Fi Display device info.
        /// </summary>
        bool HasWFDDeviceInfo { get;}

        /// <summary>
        /// The Wi-Fi Display device info.
        /// </summary>
        DDDisplayDeviceInfo WFDDeviceInfo { get;}

        #endregion properties  

    }
   
    /// <summary>
    /// Interface for any client that wants to plugin to the Direct Connect framework.
    /// </summary>
    public interface IDirectClient
    {
        #region methods

        /// <summary>
        /// Initializes the client plugin.
        /// </summary>
        /// <param name="plugInMgr">The plugin manager.</param>
        /// <returns>true if the initialization was successful, else false</returns>
        bool Initialize(IDirectConnectPlugInMgr plugInMgr);

        /// <summary>
        /// Uninitializes the client plugin.
        /// </summary>
        void Uninitialize();

        #endregion
    }

    /// <summary>
    /// The interface for user interface of direct connect
    /// </summary>
    public interface IDirectClientUI
    {
        /// <summary>
        /// Gets the name of the user interface.
        /// </summary>
        /// <returns>It returns the name of the UI.</returns>
        string GetName();

        /// <summary>
        /// Gets the version of the user interface.
        /// </summary>
        /// <returns>It returns the version of the UI.</returns>
        string GetVersion();

        /// <summary>
        /// Shows or hides the user interface.
        /// If the given device is null UI shows all discovered Infrastructure devices and Direct devices.
        /// If the given device is not null UI shows specific device pair by PIN methods.
        /// </summary>
        /// <param name="bShow">Boolean to indicate if the UI should be shown or not.</param>
        /// <returns>It returns the status of showing UI.</returns>
        bool ShowUI(bool bShow);

    }

    /// <summary>
    /// The interface for querying the direct connect state and sending operations that
    /// apply to it as a whole.
    /// </summary>
    public interface IDirectConnect
    {
        #region properties

        /// <summary>
        /// Shared list of all connected direct devices.
        /// </summary>
        DirectDeviceList connectedDevices { get; }

        #endregion properties

        #region methods

        /// <summary>
        /// Queries for the availability of Direct Connect.
        /// </summary>
        /// <returns>A String containing availability information. There are two values: 
        /// "Yes" and "No" if Direct Connect is available or not</returns>
        string IsDCAvailable();

        /// <summary>
        /// Connects to a direct device that provides the specified service. Initiates P2P-enhanced
        /// discovery and connection based on service.
        /// </summary>
        /// <param name="type">service</param>
        /// <param name="bPersist">If not connected already, remember the service connection (not 
        /// the device) for urgent services.</param>
        /// <returns>One of the DCResult defined enum values:
        /// - ServerBusy:  If already trying to connect to a device that provides the service.
        /// - OperationStarted: if process to connect successfully started.
        /// - OperationFailed: if error occurred before starting to connect.
        /// - OperationSuccessful: if device is already connected.</returns>
        DCResult ConnectService(ServiceType type, bool bPersist);

        /// <summary>
        /// Connects to the specified direct device.
        /// Note that the SetDevicePin() method should be called right after this method was called if 
        /// the device was found just before the connection process starts. Otherwise, exisiting PIN works
        /// and new PIN-enterring works that depend on the scenario can cause unexpected behaviors 
        /// as they were required from previous version of the framework.
        /// </summary>
        /// <param name="conn">direct device</param>
        /// <param name="scenario">required for PIN connect. If quick connect server is available and the
        /// scenario is Standard or PIN connect, major connection methods could be changed according to the
        /// scenario. Please refer to ConnectionScenario enum values and the other sample clients.</param>
        /// <returns>One of the DCResult defined enum values:
        /// - ServerBusy:  If already trying to connect to a device that provides the service.
        /// - OperationStarted: if process to connect successfully started.
        /// - OperationFailed: if error occurred before starting to connect.
        /// - OperationSuccessful: if device is already connected.</returns>
        DCResult ConnectDevice(DirectDevice conn, ConnectionScenario scenario);

        /// <summary>
        /// Cancels any connection process that could be in progress. Does not disconnect existing connected devices.
        /// </summary>
        /// <returns>One of the DCResults defined enum values:
        /// - OperationSuccessful: cancel attempt was successful
        /// - OperationCanceled: new operation started before call completed.
        /// - OperationFailed: cancel attempt failed.</returns>
        DCResult CancelConnect();

        /// <summary>
        /// Disconnects from the specified device.
        /// The Client App is responsible for notifying the user and getting a decision.
        /// </summary>
        /// <param name="conn">the device to disconnect</param>
        /// <returns>One of the DCResults defined enum values:
        /// - OperationSuccessful: if the device successfully disconnected
        /// - OperationCanceled: new operation started before call completed.
        /// - OperationFailed: if disconnection failed for whatever reason</returns>
        DCResult Disconnect(DirectDevice conn);

        /// <summary>
        /// Forgets this device and disconnects if necessary.
        /// The Client App is responsible for notifying the user and getting a decision.
        /// </summary>
        /// <param name="conn">the device to remove</param>
        /// <returns>One of the DCResults defined enum values:
        /// - OperationSuccessful: if the device was properly removed
        /// - OperationCanceled: new operation started before call completed.
        /// - OperationFailed: if remove device failed</returns>
        DCResult RemoveDevice(DirectDevice conn);

        /// <summary>
        /// Sets a connection as persistent - attempts to reconnect automatically if the device comes back up.
        /// </summary>
        /// <param name="conn">The direct device to have an "auto-connect" set on it.</param>
        /// <returns>One of the DCResults defined enum values:
        /// - OperationSuccessful: if connection was saved.
        /// - OperationFailed: if there was an error when saving the connection.
        /// - OperationCanceled: new operation started before call completed.</returns>
        DCResult SaveConnection(DirectDevice conn);

        /// <summary>
        /// Causes the device to stop attempting to autoconnect.
        /// </summary>
        /// <param name="conn">The direct device to remove "auto-connect" from.</param>
        /// <returns>One of the DCResults defined enum values:
        /// - OperationSuccessful: if connection is no longer being maintained.
        /// - OperationFailed: if device could not longer be maintained for some reason.
        /// - OperationCanceled: new operation started before call completed.</returns>
        DCResult DeleteConnection(DirectDevice conn);

        /// <summary>
        /// Sets Wi-Fi Display device info when your device will operate as a WFD device.
        /// This method should be called before connection starts. If your device operate both as
        /// legacy Direct device and as WFD device, call SetDisplayInformation() first to know WFD
        /// informations as well as legacy Direct informations.
        /// </summary>
        /// <param name="ddInfo">Wi-Fi Display device information</param>
        /// <returns>One of the DCResults defined enum values:
        /// - OperationSuccessful: if setting device info was successful.
        /// - OperationFailed: if there was an error when setting device informations.
        /// - OperationCanceled: new operation started before call completed.</returns>
        DCResult SetDisplayInformation(DDDisplayDeviceInfo ddInfo);

        /// <summary>
        /// Sets PIN for the connecting device when the client program takes the PIN from user directly.
        /// This method has to be called when OnConnectionReqStatusChange() interface is called with the status
        /// - ConnectionReqStatus.PinEntry
        /// </summary>
        /// <param name="device">a connecting device</param>
        /// <param name="pin">the PIN entered by the user</param>
        /// <returns>One of the DCResults defined enum values:
        /// - OperationSuccessful: if setting device PIN was successful.
        /// - OperationFailed: if there was an error when setting device PIN.
        /// - OperationCanceled: new operation started before call completed.</returns>
        DCResult SetDevicePin(DirectDevice device, string pin);

        /// <summary>
        /// Provides the entry point to start discovery only without connections.
        /// This method will be able to expedite the search for available Infrastructure 
        /// and Direct devices since it will perform simple Infrastructure scan and Direct
        /// P2P scan in parallel.
        /// This is not a heavy process as connection related operations. For UI initialization
        /// purpose, it is recommended to call this method first to find available Infrastructure
        /// and Direct devices quickly.
        /// </summary>
        /// <returns>One of the DCResults defined enum values:
        /// - OperationSuccessful: if initial discovery process successfully started.
        /// - OperationFailed: if discovery process could not be started.
        /// - OperationCanceled: new operation started before call completed.</returns>
        DCResult StartDiscovery();

        #endregion methods
    }

    /// <summary>
    /// An interface for registering plugins with.
    /// </summary>
    public interface IDirectConnectPlugInMgr
    {
        #region methods

        /// <summary>
        /// Register interest to be notified when connections are established.
        /// </summary>
        /// <param name="dcClient">The plugin client sink.</param>
        /// <param name="service">The specific service you intend to consume (or Any for all services.)</param>
        /// <returns>An IDirectConnect to query/disconnect connections with if the Register succeeds, null otherwise.</returns>
        IDirectConnect Register(IDCDeviceNotificationSink dcClient, ServiceType service);

        /// <summary>
        /// Inform the framework that this plugin is no longer wants to receive notifications.
        /// </summary>
        /// <param name="dcClient">The plugin client sink.</param>
        /// <param name="service">The specific service you intend to consume (or Any for all services.)</param>
        /// <returns>True if the unregister succeeds, false otherwise</returns>
        bool Unregister(IDCDeviceNotificationSink dcClient, ServiceType service);

        /// <summary>
        /// Register the plugin UI control with the factory. This API is to be called by Plugin UI implementation.
        /// </summary>
        /// <param name="win">Direct Client Plugin UI object</param>
        /// <param name="cmd">command to be executed</param>
        /// <returns>The success of the registration</returns>
        bool RegisterUI(IDirectClientUI win, string cmd);

        #endregion methods
    }

    /// <summary>
    /// An interface for notifying sinks about connection operations.
    /// </summary>
    public interface IDCDeviceNotificationSink
    {
        #region methods

        /// <summary>
        /// This API is notified when new devices are found or removed.
        /// </summary>
        /// <param name="device">The device that was found or removed</param>
        void OnDeviceFound(DirectDevice device);

        /// <summary>
        /// This callback occurs when the process to connect a device was successful.
        /// </summary>
        /// <param name="connObj">A connection manager of a connected device</param>
        void OnConnectionSuccessful(DirectDevice connObj);

        /// <summary>
        /// This callback occurs when the process to connect a device was unsuccessful.
        /// </summary>
        /// <param name="connObj">A connection manager of a failed to connect device</param>
        void OnConnectionFailed(DirectDevice connObj);
        
        /// <summary>
        /// This callback occurs when a device is disconnected.
        /// </summary>
        /// <param name="connObj">A connection manager of a disconnected device</param>
        void OnDisconnect(DirectDevice connObj);

        /// <summary>
        /// This callback occurs when the connection request status changes.
        /// </summary>
        /// <param name="status">the connection request status, see ConnectionReqStatus description.</param>
        /// <param name="device">the device the Direct Connect framework is trying to connect</param>
        void OnConnectionReqStatusChange(ConnectionReqStatus status, DirectDevice device);

        #endregion methods
    }

    #endregion interfaces

    #region classes

    /// <summary>
    /// This object is used as a wrapper for direct devices and make internal translations easy for
    /// both clients and services.
    /// Use direct device object for passing arguments in constructor.
    /// </summary>
    public class DirectDeviceList : ReadOnlyObservableCollection<DirectDevice>
    {
        /// <summary>
        /// The wrapper is read-only for its holders, but it stays live over the given collection.
        /// Changes made by the owner of _list show up here and raise collection change events. Only
        /// that owner can add or remove devices.
        /// </summary>
        public DirectDeviceList(ObservableCollection<DirectDevice> _list)
            : base(_list)
        {
        }
    }
        
    /// <summary>
    /// This object is used to notify the Direct Connect framework when a direct connection to device 
    /// has been lost or to connection request status changes.
    /// </summary>
    public class DCNotificationArg
    {
        /// <summary>
        /// Tells the receiver how to read connObj. A new DCNotificationArg starts with reason set
        /// to 0, which is DirectDeviceFound, so a producer that never sets it reports a device
        /// found.
        /// </summary>
        public DCConnectionEventType   reason;
        /// <summary>
        /// Typed as object, so receivers must cast it, and it is null until a producer sets it. The
        /// paired interfaces pass DirectDevice for the same events.
        /// </summary>
        public object                  connObj;
    }

    #endregion classes

    #region Enums

	/// <summary>
	/// Wi-Fi service type enum.
	/// Service type for using in ConnectService() method call and DirectDevice interface.
	/// </summary>
	public enum ServiceType
	{
		/// <summary>
		/// Any is pinned to 0 so a default ServiceType means every service. DirectDisplay takes the
		/// next value, 1. Appending new members keeps both values stable, but inserting before
		/// DirectDisplay would shift its value.
		/// </summary>
		Any		       = 0,
		DirectDisplay
	};

    /// <summary>
    /// Possible result enums.
    /// </summary>
    public enum DCResult
    {
        /// <summary>
        /// Callers compare these by name. No values are assigned, so the members number 0 to 4 in
        /// declaration order. ServerBusy is 0 and is therefore the default of an unset DCResult;
        /// reordering changes every stored or marshalled value.
        /// </summary>
        ServerBusy,
        OperationStarted,
        OperationSuccessful,
        OperationCanceled,
        OperationFailed
    }

    /// <summary>
    /// Possible connection event types that would be on the DCNotificationArg object when calling the
    /// notification interfaces.
    /// </summary>
    public enum DCConnectionEventType
    {
        /// <summary>
        /// The order mirrors the sink callbacks: found, connected, connection failed, disconnected.
        /// Members have implicit values 0 to 3, so reordering breaks any stored numeric reason.
        /// </summary>
        DirectDeviceFound,
        DirectDeviceConnected,
        DirectDeviceConnectionFailed,
        DirectDeviceDisconnected
    }

    /// <summary>
    /// This field indicates the current status of the device.
    /// </summary>
    public enum DirectDeviceStatus
    {
        /// <summary>
        /// NotConnected is 0, so an unset status reads as not connected. The member spelled
        /// Connnected must keep that spelling in every reference, because renaming it breaks
        /// callers compiled against this name.
        /// </summary>
        NotConnected,
        Connnected
    }

    /// <summary>
    /// The scenarios that clients tell the service which connection method should be used.
    /// Use this for ConnectDevice (DirectDevice conn, ConnectionScenario scenario) call.
    /// If DirectDisplay service is not registered only the Standard scenario is supported.
    /// </summary>
    public enum ConnectionScenario
    {
        /// <summary>
        /// Unknown is 0, so an uninitialised scenario carries no connection method. The
        /// ConnectionScenario summary says that without the DirectDisplay service only Standard is
        /// supported.
        /// </summary>
        Unknown,
        /// <summary>
        /// Marked not cancellable by default, so CancelConnect may not stop a connection started
        /// with Standard.
        /// </summary>
        Standard,               // not cancellable by default
        /// <summary>
        /// QuickConnect and PinConnect are tagged pre 3.5 DM only and are cancellable by default.
        /// The ConnectDevice documentation says the quick connect server may change the major
        /// connection method for Standard and PIN connect.
        /// </summary>
        QuickConnect,           // pre 3.5 DM only // cancellable by default
        PinConnect,             // pre 3.5 DM only // cancellable by default
        /// <summary>
        /// GODevicePin and the member spelled CleintDevicePin carry no remarks of their own and
        /// have the implicit values 4 and 5. The misspelled name must stay as it is for callers.
        /// </summary>
        GODevicePin,
        CleintDevicePin
    }

    /// <summary>
    /// Connection request status when the status in progress.
    /// Provided in OnConnectionReqStatusChange() callback interface.
    /// </summary>
    public enum ConnectionReqStatus 
    {
        /// <summary>
        /// PinEntry is the point where the client must call SetDevicePin for the device passed to
        /// OnConnectionReqStatusChange. The connection waits on that PIN.
        /// </summary>
        PinEntry,           // when the entry of PIN is required.
        /// <summary>
        /// InvitationSent applies when the device is already in the permanent group list, so it
        /// comes instead of discovering and then connecting.
        /// </summary>
        InvitationSent,     // when the device already exists in permanent group list and GO sent Invitation response.
        /// <summary>
        /// The usual sequence runs Discovering, then Connecting, then Connected. DiscoverFail ends
        /// the sequence after Discovering, and ConnectFail ends it after Connecting.
        /// </summary>
        Discovering,        // when the small scan is performed.
        DiscoverFail,       // when the device cannot be discovered after small scan.
        Connecting,         // when the Group Formation is performed after finding a device.
        Connected,          // when the connection is successfully completed.
        ConnectFail,        // when the connection failed.
        /// <summary>
        /// Timeout is separate from ConnectFail, so clients can tell a connection that ran out of
        /// time from one that was refused. The default limit is stated as 600 seconds.
        /// </summary>
        Timeout             // when the connection timeout(600 sec by default) is reached.
    }

    #endregion enums

    #region Structs

    
    /// <summary>
    /// Wi-Fi Display device extention information.
    /// This is additional device information for Wi-Fi Display operations.
    /// </summary>
    public struct DDDisplayDeviceInfo
    {
        /// <summary>
        /// Device Type.
        /// Source: 0
        /// PrimarySink: 1
        /// SecondarySink: 2
        /// SourcePrimarySink: 3
        /// </summary>
        public int type;
        /// <summary>
        /// Coupled sink exists within one device
        /// </summary>
        public bool coupledSinkByWFDSink;
        /// <summary>
        /// Coupled source exists within one device
        /// </summary>
        public bool coupledSinkByWFDSource;
        /// <summary>
        /// Additional session available on WFD device
        /// </summary>
        public bool sessionAvailable;
        /// <summary>
        /// Support Wi-Fi Serial Bus connection
        /// </summary>
        public bool supportWSD;
        /// <summary>
        /// prefer to operate as P2P Group Owner
        /// </summary>
        public bool preferP2P;
        /// <summary>
        /// Support HDCP(contents protection)
        /// </summary>
        public bool supportHDCP;
        /// <summary>
        /// Support Wi-Fi Display Time Synchronization
        /// </summary>
        public bool supportSync;
        /// <summary>
        /// RTSP TCP Port to be used on the device.
        /// </summary>
        public int tcpPortNumber;
        /// <summary>
        /// Estimated average Wi-Fi Display throughput in Mbps
        /// </summary>
        public int maxAverageThroughput;
    };

    #endregion Structs
}
