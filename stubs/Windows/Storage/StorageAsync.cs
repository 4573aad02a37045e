// Stand-in for the Windows Runtime: runs a Windows.Storage operation's file work and hands its
// result or its exception back as a completed IAsyncOperation / IAsyncAction, which the caller
// awaits. Not the phone's code.
using System;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.Storage
{
    internal static class StorageAsync
    {
        public static IAsyncOperation<TResult> Run<TResult>(Func<TResult> work)
        {
            Task<TResult> task;
            try
            {
                task = Task.FromResult(work());
            }
            catch (Exception ex)
            {
                task = Task.FromException<TResult>(ex);
            }
            return task.AsAsyncOperation();
        }

        public static IAsyncAction Run(Action work)
        {
            return Run<object>(() => { work(); return null; }).AsTask().AsAsyncAction();
        }
    }
}
