/*
 * Builds two fixed devices, adds them to a collection that a DirectDeviceList wraps, then removes
 * one. It prints each change notification and the list contents after each step, and ends by
 * printing the defaults of a fresh DCNotificationArg.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Net;
using System.Net.NetworkInformation;

using Pritebex.DirectClient;

namespace Examples
{
    /// <summary>
    /// Does the framework's part: its own DirectDevice, and the connected devices list that
    /// IDirectConnect.connectedDevices hands to plug-ins.
    /// </summary>
    static class DirectClientExample
    {
        /// <summary>
        /// Every member returns a fixed value, and PropertyChanged drops any handler, so a Device
        /// never reports a change.
        /// </summary>
        class Device : DirectDevice
        {
            public Device(string name, string mac)
            {
                this.name = name;
                // PhysicalAddress.Parse accepts dash-separated hex pairs; printed back, the
                // address has no dashes, as 02AABBCCDD01.
                address = PhysicalAddress.Parse(mac);
            }

            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }
            public string name { get; }
            public string serviceDescription { get { return "Wi-Fi Display sink"; } }
            public PhysicalAddress address { get; }
            public IPAddress ipAddress { get { return IPAddress.None; } }
            public ServiceType service { get { return ServiceType.DirectDisplay; } }
            public DirectDeviceStatus status { get { return DirectDeviceStatus.Connnected; } }
            public bool IsReconnectable { get { return true; } }
            public object Tag { get { return null; } }
            public bool HasWFDDeviceInfo { get { return false; } }
            public DDDisplayDeviceInfo WFDDeviceInfo { get { return new DDDisplayDeviceInfo(); } }
        }

        public static void Run()
        {
            ObservableCollection<DirectDevice> owned = new ObservableCollection<DirectDevice>();
            // Changes go through owned, and connectedDevices is only read. The handler names
            // NewItems on an add and OldItems on a remove, since the collection fills only one of
            // them for those actions.
            DirectDeviceList connectedDevices = new DirectDeviceList(owned);
            ((INotifyCollectionChanged)connectedDevices).CollectionChanged += (sender, e) =>
                Console.WriteLine("CollectionChanged: " + e.Action + " " + ((DirectDevice)(e.NewItems ?? e.OldItems)[0]).name);

            Device tv = new Device("Living room TV", "02-AA-BB-CC-DD-01");
            owned.Add(tv);
            owned.Add(new Device("Projector", "02-AA-BB-CC-DD-02"));
            Console.WriteLine("List after two adds: " + Names(connectedDevices));
            owned.Remove(tv);
            Console.WriteLine("List after the owner removed " + tv.name + ": " + Names(connectedDevices));

            DCNotificationArg arg = new DCNotificationArg();
            // connObj is null on a fresh argument, so the ?? prints the word null.
            Console.WriteLine("New DCNotificationArg: reason " + arg.reason + ", connObj " + (arg.connObj ?? "null"));
        }

        static string Names(DirectDeviceList list)
        {
            // After the removal this yields 1 [ Projector (02AABBCCDD02, Connnected) ].
            string names = list.Count + " [";
            foreach (DirectDevice device in list)
                names += " " + device.name + " (" + device.address + ", " + device.status + ")";
            return names + " ]";
        }
    }
}
