using System;
using System.Collections.Generic;
using System.Threading;

namespace ZALRELIN.Device
{
	public enum SyncResult
	{
		Success,
		Succeeded = Success,
		OK = Success,
		Failed,
		Canceled
	}

	public enum SyncState
	{
		NotSynchronized,
		NoSync = NotSynchronized,
		NotLoad = NotSynchronized,
		Synchronizing,
		Loading = Synchronizing,
		Synchronized,
		Loaded = Synchronized,
		Synced = Synchronized,
		Failed,
		SyncFailed = Failed,
		Canceled
	}

	public enum SyncLoadKind
	{
		SyncAll,
		OnLoadFromDB
	}

	public class SyncCompletedEventArgs : EventArgs
	{
		public SyncCompletedEventArgs (SyncResult result, string message, object userState)
		{
			Result = result;
			Message = message;
			UserState = userState;
		}

		public SyncResult Result { get; private set; }

		public string Message { get; private set; }

		public object UserState { get; private set; }
	}

	public delegate void SyncCompletedHandler (object sender, SyncCompletedEventArgs e);

	public interface IAsyncTask
	{
		SyncResult Result { get; }

		string Message { get; }

		/// <summary>
		/// Blocks until the task has ended; true when it succeeded.
		/// </summary>
		bool Wait ();
	}

	public interface IAsyncTaskScheduler
	{
		void Add (AsyncTask task);
	}

	/// <summary>
	/// Runs a worker on a pool thread. A worker that throws fails the task with the exception's
	/// message. When the task ends, completed is called, then waiters are released.
	/// </summary>
	public class AsyncTask : IAsyncTask
	{
		private readonly Func<AsyncTask, bool> worker;
		private readonly SyncCompletedHandler completed;
		private readonly object userState;
		private readonly ManualResetEvent done = new ManualResetEvent (false);
		internal SingleAsyncTaskScheduler scheduler;

		public AsyncTask (Func<AsyncTask, object, bool> worker, object arg, SyncCompletedHandler completed, object userState)
			: this (task => worker (task, arg), completed, userState)
		{
		}

		private AsyncTask (Func<AsyncTask, bool> worker, SyncCompletedHandler completed, object userState)
		{
			this.worker = worker;
			this.completed = completed;
			this.userState = userState;
			Result = SyncResult.Failed;
		}

		public static AsyncTask NewTask<TArg> (string name, Func<AsyncTask, TArg, bool> worker, TArg arg, SyncCompletedHandler completed, object userState)
		{
			return new AsyncTask (task => worker (task, arg), completed, userState);
		}

		public SyncResult Result { get; private set; }

		public string Message { get; private set; }

		public void Start ()
		{
			if (scheduler != null)
				scheduler.Enqueue (this);
			else
				ThreadPool.QueueUserWorkItem (state => Run ());
		}

		internal void Run ()
		{
			Execute ();
			if (completed != null)
				completed (this, new SyncCompletedEventArgs (Result, Message, userState));
			done.Set ();
		}

		private bool Execute ()
		{
			try {
				Result = worker (this) ? SyncResult.Success : SyncResult.Failed;
			} catch (Exception exc) {
				Result = SyncResult.Failed;
				Message = exc.Message;
			}
			return Result == SyncResult.Success;
		}

		/// <summary>
		/// Runs a child task's worker on the current thread; its message is passed up.
		/// </summary>
		public bool ExecuteTask (AsyncTask child)
		{
			bool succeeded = child.Execute ();
			Message = child.Message;
			return succeeded;
		}

		public bool Wait ()
		{
			done.WaitOne ();
			return Result == SyncResult.Success;
		}
	}

	/// <summary>
	/// A task that is finished when made, with the given result and message.
	/// </summary>
	public class DummyAsyncTask : IAsyncTask
	{
		public DummyAsyncTask (bool result, SyncCompletedHandler completed, object userState)
			: this (result, null, completed, userState)
		{
		}

		public DummyAsyncTask (bool result, string message, SyncCompletedHandler completed, object userState)
		{
			Result = result ? SyncResult.Success : SyncResult.Failed;
			Message = message;
			if (completed != null)
				completed (this, new SyncCompletedEventArgs (Result, message, userState));
		}

		public SyncResult Result { get; private set; }

		public string Message { get; private set; }

		public bool Wait ()
		{
			return Result == SyncResult.Success;
		}
	}

	/// <summary>
	/// The tasks added here run one at a time, in the order they were started.
	/// </summary>
	public class SingleAsyncTaskScheduler : IAsyncTaskScheduler
	{
		private readonly Queue<AsyncTask> queue = new Queue<AsyncTask> ();
		private bool running;

		public void Add (AsyncTask task)
		{
			task.scheduler = this;
		}

		internal void Enqueue (AsyncTask task)
		{
			lock (queue) {
				queue.Enqueue (task);
				if (running)
					return;
				running = true;
			}
			ThreadPool.QueueUserWorkItem (state => RunQueued ());
		}

		private void RunQueued ()
		{
			while (true) {
				AsyncTask task;
				lock (queue) {
					if (queue.Count == 0) {
						running = false;
						return;
					}
					task = queue.Dequeue ();
				}
				task.Run ();
			}
		}
	}
}
