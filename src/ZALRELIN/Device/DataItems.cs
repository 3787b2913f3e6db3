using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace ZALRELIN.Device
{
	/// <summary>
	/// Base of every record. Clone is a deep copy: nested records, arrays and collections are
	/// copied too, so editing the copy never touches the source.
	/// </summary>
	public class DataRecord
	{
		public virtual object Clone ()
		{
			var copy = (DataRecord) MemberwiseClone ();
			for (Type type = GetType (); type != typeof (DataRecord); type = type.BaseType) {
				foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = field.GetValue (this);
					if (value is DataRecord)
						field.SetValue (copy, ((DataRecord) value).Clone ());
					else if (value is Array)
						field.SetValue (copy, ((Array) value).Clone ());
					else if (value is IEnumerable && !(value is string))
						field.SetValue (copy, Activator.CreateInstance (value.GetType (), value));
				}
			}
			return copy;
		}
	}

	public enum DataItemState
	{
		Added,
		Unchanged,
		Modified,
		Deleted
	}

	public enum DataItemAction
	{
		Add,
		Remove,
		RemoveAll,
		ListAddOnLoad,
		ListRemoveOnLoad,
		StateChanged
	}

	public class DataItemChangeEventArgs : EventArgs
	{
		public DataItemChangeEventArgs (DataItemAction action, object item)
		{
			Action = action;
			Item = item;
		}

		public DataItemAction Action { get; private set; }

		public object Item { get; private set; }
	}

	public delegate void DataItemChangeEventHandler (object sender, DataItemChangeEventArgs e);

	public class DataItemCommitEventArgs : EventArgs
	{
		public DataItemCommitEventArgs (object item)
		{
			Item = item;
		}

		public object Item { get; private set; }
	}

	public interface IDataItem
	{
		DataItemState ItemState { get; }

		void AcceptChanges ();

		event EventHandler StateChanged;
	}

	/// <summary>
	/// An item backed by one record. A new item is Added until its changes are accepted.
	/// </summary>
	public class DataItem<TRecord> : IDataItem where TRecord : DataRecord, new()
	{
		private DataItemState itemState = DataItemState.Added;

		public DataItem ()
			: this (new TRecord ())
		{
		}

		public DataItem (TRecord record)
		{
			Record = record;
		}

		public TRecord Record { get; protected set; }

		public DataItemState ItemState {
			get { return itemState; }
		}

		public event EventHandler StateChanged;

		public void AcceptChanges ()
		{
			SetState (DataItemState.Unchanged);
		}

		public void SetModified ()
		{
			SetState (DataItemState.Modified);
		}

		private void SetState (DataItemState state)
		{
			if (itemState == state)
				return;
			itemState = state;
			if (StateChanged != null)
				StateChanged (this, EventArgs.Empty);
		}
	}

	internal interface DataItemListInternal
	{
		int SyncVersion { get; }

		void IncVersion ();

		event DataItemChangeEventHandler ItemChanged;
	}

	/// <summary>
	/// A list of items of type T, seen by callers of the interfaces as TI. Adds made as loaded
	/// data (ListAdd) raise ListAddOnLoad instead of Add and leave the item's state as it is.
	/// </summary>
	public class DataItemList<T, TI> : IEnumerable<TI>, DataItemListInternal where T : class, IDataItem, TI
	{
		private readonly List<T> items = new List<T> ();
		private readonly object syncRoot = new object ();
		private int syncVersion;

		public event DataItemChangeEventHandler ItemChanged;

		public T this [int index] {
			get { return items [index]; }
		}

		public int Count {
			get { return items.Count; }
		}

		public object SyncRoot {
			get { return syncRoot; }
		}

		public int SyncVersion {
			get { return syncVersion; }
		}

		void DataItemListInternal.IncVersion ()
		{
			syncVersion++;
		}

		public virtual void Add (T item)
		{
			AddItem (item, DataItemAction.Add);
		}

		public void Add (TI item)
		{
			Add ((T) item);
		}

		public void ListAdd (T item)
		{
			AddItem (item, DataItemAction.ListAddOnLoad);
		}

		public void ListClear ()
		{
			foreach (T item in items)
				item.StateChanged -= OnItemStateChanged;
			items.Clear ();
			RaiseItemChanged (DataItemAction.ListRemoveOnLoad, null);
		}

		private void AddItem (T item, DataItemAction action)
		{
			items.Add (item);
			item.StateChanged += OnItemStateChanged;
			syncVersion++;
			OnAddItem (item);
			RaiseItemChanged (action, item);
		}

		protected virtual void OnAddItem (T item)
		{
		}

		protected virtual void OnItemCommited (DataItemCommitEventArgs e)
		{
		}

		private void OnItemStateChanged (object sender, EventArgs e)
		{
			RaiseItemChanged (DataItemAction.StateChanged, sender);
		}

		private void RaiseItemChanged (DataItemAction action, object item)
		{
			if (ItemChanged != null)
				ItemChanged (this, new DataItemChangeEventArgs (action, item));
		}

		public void AcceptChanges ()
		{
			foreach (T item in items.ToArray ())
				item.AcceptChanges ();
		}

		/// <summary>
		/// Commits the pending edits: Added and Modified items become Unchanged.
		/// </summary>
		public IAsyncTask Save (SyncCompletedHandler completed, SyncCompletedHandler itemCompleted, object userState)
		{
			foreach (T item in items.ToArray ()) {
				if (item.ItemState != DataItemState.Added && item.ItemState != DataItemState.Modified)
					continue;
				item.AcceptChanges ();
				OnItemCommited (new DataItemCommitEventArgs (item));
				if (itemCompleted != null)
					itemCompleted (item, new SyncCompletedEventArgs (SyncResult.Success, null, userState));
			}
			return new DummyAsyncTask (true, completed, userState);
		}

		public List<T>.Enumerator GetEnumerator ()
		{
			return items.GetEnumerator ();
		}

		IEnumerator<TI> IEnumerable<TI>.GetEnumerator ()
		{
			foreach (T item in items)
				yield return item;
		}

		IEnumerator IEnumerable.GetEnumerator ()
		{
			return items.GetEnumerator ();
		}
	}
}
