// Stand-in for the Windows Runtime: the arguments the phone hands the app when it launches it or opens it from a
// link (Windows.ApplicationModel.Activation). The stand-in host builds them. Not the phone's code.
using System;

namespace Windows.ApplicationModel.Activation
{
    public enum ActivationKind
    {
        Launch = 0,
        Protocol = 4
    }

    public enum ApplicationExecutionState
    {
        NotRunning = 0,
        Running = 1
    }

    public interface IActivatedEventArgs
    {
        ActivationKind Kind { get; }

        ApplicationExecutionState PreviousExecutionState { get; }
    }

    public sealed class LaunchActivatedEventArgs : IActivatedEventArgs
    {
        public LaunchActivatedEventArgs(string arguments, ApplicationExecutionState previousExecutionState)
        {
            this.Arguments = arguments ?? string.Empty;
            this.PreviousExecutionState = previousExecutionState;
        }

        public string Arguments { get; private set; }

        public ActivationKind Kind
        {
            get { return ActivationKind.Launch; }
        }

        public ApplicationExecutionState PreviousExecutionState { get; private set; }
    }

    public sealed class ProtocolActivatedEventArgs : IActivatedEventArgs
    {
        public ProtocolActivatedEventArgs(Uri uri, ApplicationExecutionState previousExecutionState)
        {
            this.Uri = uri;
            this.PreviousExecutionState = previousExecutionState;
        }

        public Uri Uri { get; private set; }

        public ActivationKind Kind
        {
            get { return ActivationKind.Protocol; }
        }

        public ApplicationExecutionState PreviousExecutionState { get; private set; }
    }
}
