// Stand-in for the Windows Runtime: Windows.Foundation's async types, backed by Task, and the
// System bridges (await, AsTask, AsAsyncOperation, AsAsyncAction). Not the phone's code.
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.Foundation
{
    /// <summary>
    /// Each operation is a thin wrapper whose status is read from a Task. The Windows Runtime
    /// interfaces have no Task member, but these expose one, and they offer no Cancel, Close, Id or
    /// ErrorCode.
    /// </summary>
    public enum AsyncStatus { Started, Completed, Canceled, Error }

    public interface IAsyncInfo
    {
        AsyncStatus Status { get; }
    }

    public interface IAsyncAction : IAsyncInfo
    {
        Task Task { get; }
    }

    public interface IAsyncOperation<TResult> : IAsyncInfo
    {
        Task<TResult> Task { get; }
    }

    internal class TaskAsyncAction : IAsyncAction
    {
        public TaskAsyncAction(Task task)
        {
            this.Task = task;
        }

        public Task Task { get; private set; }

        public AsyncStatus Status
        {
            get { return StatusOf(this.Task); }
        }

        internal static AsyncStatus StatusOf(Task task)
        {
            if (task.IsCanceled) return AsyncStatus.Canceled;
            if (task.IsFaulted) return AsyncStatus.Error;
            return task.IsCompleted ? AsyncStatus.Completed : AsyncStatus.Started;
        }
    }

    internal class TaskAsyncOperation<TResult> : IAsyncOperation<TResult>
    {
        public TaskAsyncOperation(Task<TResult> task)
        {
            this.Task = task;
        }

        public Task<TResult> Task { get; private set; }

        public AsyncStatus Status
        {
            get { return TaskAsyncAction.StatusOf(this.Task); }
        }
    }
}

namespace System
{
    public static class WindowsRuntimeSystemExtensions
    {
        public static TaskAwaiter GetAwaiter(this IAsyncAction source)
        {
            return source.Task.GetAwaiter();
        }

        public static TaskAwaiter<TResult> GetAwaiter<TResult>(this IAsyncOperation<TResult> source)
        {
            return source.Task.GetAwaiter();
        }

        public static Task AsTask(this IAsyncAction source)
        {
            return source.Task;
        }

        public static Task<TResult> AsTask<TResult>(this IAsyncOperation<TResult> source)
        {
            return source.Task;
        }

        public static IAsyncAction AsAsyncAction(this Task source)
        {
            return new TaskAsyncAction(source);
        }

        public static IAsyncOperation<TResult> AsAsyncOperation<TResult>(this Task<TResult> source)
        {
            return new TaskAsyncOperation<TResult>(source);
        }
    }
}
