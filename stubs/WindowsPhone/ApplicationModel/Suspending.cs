// Stand-in for the Windows Runtime: the suspend notice the phone gives the app (Windows.ApplicationModel). The
// stand-in host raises it through Application.Suspend(). Not the phone's code.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Windows.ApplicationModel
{
    public sealed class SuspendingDeferral
    {
        private readonly SuspendingOperation _operation;

        internal SuspendingDeferral(SuspendingOperation operation)
        {
            this._operation = operation;
        }

        public void Complete()
        {
            this._operation.CompleteOne();
        }
    }

    public sealed class SuspendingOperation
    {
        private int _pending;
        private readonly TaskCompletionSource<bool> _done = new TaskCompletionSource<bool>();

        internal SuspendingOperation(DateTimeOffset deadline)
        {
            this.Deadline = deadline;
        }

        public DateTimeOffset Deadline { get; private set; }

        public SuspendingDeferral GetDeferral()
        {
            Interlocked.Increment(ref this._pending);
            return new SuspendingDeferral(this);
        }

        /// <summary>Stand-in: finishes when every deferral taken has completed.</summary>
        internal Task Completion
        {
            get
            {
                if (Volatile.Read(ref this._pending) == 0)
                    this._done.TrySetResult(true);
                return this._done.Task;
            }
        }

        internal void CompleteOne()
        {
            if (Interlocked.Decrement(ref this._pending) == 0)
                this._done.TrySetResult(true);
        }
    }

    public sealed class SuspendingEventArgs
    {
        internal SuspendingEventArgs(SuspendingOperation operation)
        {
            this.SuspendingOperation = operation;
        }

        public SuspendingOperation SuspendingOperation { get; private set; }
    }
}
