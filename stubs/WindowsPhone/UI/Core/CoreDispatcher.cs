// Stand-in for the Windows Runtime: the UI thread's dispatcher. There is one thread of control here, so RunAsync
// runs the handler at once and hands back a finished action. Not the phone's code.
using System;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.UI.Core
{
    public enum CoreDispatcherPriority
    {
        Normal = 0
    }

    public delegate void DispatchedHandler();

    public sealed class CoreDispatcher
    {
        internal CoreDispatcher()
        {
        }

        public IAsyncAction RunAsync(CoreDispatcherPriority priority, DispatchedHandler agileCallback)
        {
            try
            {
                agileCallback();
                return Task.CompletedTask.AsAsyncAction();
            }
            catch (Exception ex)
            {
                return Task.FromException(ex).AsAsyncAction();
            }
        }
    }
}
