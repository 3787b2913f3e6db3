/*
 * Holds the NoteItem objects of one NoteFolder and tracks the list's SyncState. The Add overloads
 * build items against the owning folder, and OnAddItem reports each added item's Id to
 * owner.Owner.UpdateMaxId. Load is delegated to the folder's Owner, with syncState updated from
 * the result before the caller's handler runs.
 */
using System;
using System.Collections.Generic;

namespace ZALRELIN.Device.iCloudService
{
  internal partial class NoteItemList : DataItemList<NoteItem,INoteItem>,INoteItemList
  {
    private NoteFolder owner;
    private SyncState syncState;

    internal NoteItemList(NoteFolder owner)
    {
      this.owner = owner;
    }

    protected override void OnAddItem(NoteItem item)
    {
      base.OnAddItem(item);
      owner.Owner.UpdateMaxId(item.Id);
    }

    internal void Reset()
    {
      // The list is marked unsynced before its items are cleared.
      syncState = SyncState.NoSync;
      ListClear();
    }

    public INoteItem Add(string title, string content)
    {
      NoteItem item=new NoteItem(owner);

      item.Title = title;
      item.Content = content;
      // Both times take one DateTime.Now value, so a new note starts with equal added and modified
      // times in local time.
      item.AddedTime = item.ModifiedTime = DateTime.Now;
      item.MimeType = "text/plain";
      Add(item);
      return item;
    }

    public NoteItem Add(string recordName)
    {
      NoteItem item = new NoteItem(owner, recordName);
      Add(item);
      return item;
    }

    public NoteItem Add()
    {
      NoteItem item = new NoteItem(owner);
      Add(item);
      return item;
    }

    public INoteItem Find(int id)
    {
      // Linear scan that returns the first item with a matching Id, or null when none matches.
      foreach (NoteItem item in this)
      {
        if (item.Id == id)
          return item;
      }
      return null;
    }

    public IAsyncTask Load(SyncCompletedHandler completed, object userState)
    {
      // OnLoad is combined ahead of completed, so the multicast delegate sets syncState before the
      // caller's handler runs; a null completed leaves OnLoad as the only handler.
      return owner.Owner.Load(new SyncCompletedHandler(OnLoad)+completed,userState);
    }

    private void OnLoad(object sender, SyncCompletedEventArgs e)
    {
      // Any result other than Succeeded counts as SyncFailed.
      if (e.Result == SyncResult.Succeeded)
        syncState = SyncState.Synced;
      else
        syncState = SyncState.SyncFailed;
    }

    public IAsyncTask Save(SyncCompletedHandler completed, object userState)
    {
      // Passes null as the middle argument of the three-argument Save.
      return Save(completed, null, userState);
    }

    public NoteFolder Owner{get{return owner;}}
    public MobileSyncMethods SupportSyncMethods{get{return MobileSyncMethods.None;}}
    public SyncState SyncState{get{return syncState;}internal set{syncState=value;}}
    public MobileSyncSupports SyncSupports{get{return MobileSyncSupports.List;}}
  }
}
