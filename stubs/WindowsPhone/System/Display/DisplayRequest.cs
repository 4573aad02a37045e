// Stand-in for the Windows Runtime: a request to keep the screen on. It counts the active requests. Not the
// phone's code.
using System;
using System.Threading;

namespace Windows.System.Display
{
    public sealed class DisplayRequest
    {
        private static int _activeRequests;

        public void RequestActive()
        {
            Interlocked.Increment(ref _activeRequests);
        }

        public void RequestRelease()
        {
            if (Interlocked.Decrement(ref _activeRequests) < 0)
            {
                Interlocked.Increment(ref _activeRequests);
                throw new InvalidOperationException("RequestRelease without a matching RequestActive.");
            }
        }
    }
}
