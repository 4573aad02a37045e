// Stand-in for the Windows Runtime: Windows.Foundation.Collections' observable vector, with a plain list behind
// it that raises VectorChanged on every change. Not the phone's code.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Windows.Foundation.Collections
{
    public enum CollectionChange
    {
        Reset = 0,
        ItemInserted = 1,
        ItemRemoved = 2,
        ItemChanged = 3
    }

    public interface IVectorChangedEventArgs
    {
        CollectionChange CollectionChange { get; }

        uint Index { get; }
    }

    public delegate void VectorChangedEventHandler<T>(IObservableVector<T> sender, IVectorChangedEventArgs @event);

    public interface IObservableVector<T> : IList<T>
    {
        event VectorChangedEventHandler<T> VectorChanged;
    }

    internal sealed class VectorChangedEventArgs : IVectorChangedEventArgs
    {
        public VectorChangedEventArgs(CollectionChange change, int index)
        {
            this.CollectionChange = change;
            this.Index = (uint)Math.Max(index, 0);
        }

        public CollectionChange CollectionChange { get; private set; }

        public uint Index { get; private set; }
    }

    /// <summary>
    /// A list that reports each insert, removal, replacement and clear through VectorChanged.
    /// Derived collections hook OnItemAdded/OnItemRemoved to adopt or release their items.
    /// </summary>
    public class ObservableVector<T> : Collection<T>, IObservableVector<T>
    {
        public event VectorChangedEventHandler<T> VectorChanged;

        protected virtual void OnItemAdded(T item)
        {
        }

        protected virtual void OnItemRemoved(T item)
        {
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            this.OnItemAdded(item);
            this.RaiseVectorChanged(CollectionChange.ItemInserted, index);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            this.OnItemRemoved(item);
            this.RaiseVectorChanged(CollectionChange.ItemRemoved, index);
        }

        protected override void SetItem(int index, T item)
        {
            var old = this[index];
            base.SetItem(index, item);
            this.OnItemRemoved(old);
            this.OnItemAdded(item);
            this.RaiseVectorChanged(CollectionChange.ItemChanged, index);
        }

        protected override void ClearItems()
        {
            var old = new List<T>(this);
            base.ClearItems();
            foreach (var item in old)
                this.OnItemRemoved(item);
            this.RaiseVectorChanged(CollectionChange.Reset, 0);
        }

        protected void RaiseVectorChanged(CollectionChange change, int index)
        {
            var handler = this.VectorChanged;
            if (handler != null)
                handler(this, new VectorChangedEventArgs(change, index));
        }
    }
}
