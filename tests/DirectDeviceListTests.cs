/*
 * Checks that DirectDeviceList is a live read-only view over an ObservableCollection: items added
 * or removed by the owner show up and raise CollectionChanged, while adding or removing through
 * the list throws NotSupportedException and leaves the owner unchanged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

using Pritebex.DirectClient;
using Xunit;

public class DirectDeviceListTests
{
    [Fact]
    public void StaysLiveOverItsCollectionAndRefusesChangesFromHolders()
    {
        ObservableCollection<DirectDevice> owned = new ObservableCollection<DirectDevice>();
        DirectDeviceList list = new DirectDeviceList(owned);
        string changes = "";
        ((INotifyCollectionChanged)list).CollectionChanged += (sender, e) => changes += e.Action + ";";

        // Null items suffice because only counts and change actions are checked.
        owned.Add(null);
        owned.Add(null);
        owned.RemoveAt(0);

        Assert.Single(list);
        Assert.Equal("Add;Add;Remove;", changes);
        Assert.Throws<NotSupportedException>(() => ((IList<DirectDevice>)list).Add(null));
        Assert.Throws<NotSupportedException>(() => ((IList<DirectDevice>)list).RemoveAt(0));
        Assert.Single(owned);
    }
}
