// Stand-in for the Windows Runtime: background task registration (Windows.ApplicationModel.Background). Access is
// granted and registrations are kept in memory; no task is ever run. Not the phone's code.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.ApplicationModel.Background
{
    public enum BackgroundAccessStatus
    {
        Unspecified = 0,
        AllowedWithAlwaysOnRealTimeConnectivity = 1,
        AllowedMayUseActiveRealTimeConnectivity = 2
    }

    public static class BackgroundExecutionManager
    {
        public static IAsyncOperation<BackgroundAccessStatus> RequestAccessAsync()
        {
            // Access is granted every time in this stub, while the Windows Runtime can answer with
            // a denied status.
            return Task.FromResult(BackgroundAccessStatus.AllowedMayUseActiveRealTimeConnectivity).AsAsyncOperation();
        }
    }

    public interface IBackgroundTrigger
    {
    }

    public sealed class TimeTrigger : IBackgroundTrigger
    {
        public TimeTrigger(uint freshnessTime, bool oneShot)
        {
            // This stub throws in the constructor for a value under 15; the Windows Runtime
            // accepts it and throws only when the task is registered.
            if (freshnessTime < 15)
                throw new ArgumentException("The freshness time must be at least 15 minutes.", "freshnessTime");
            this.FreshnessTime = freshnessTime;
            this.OneShot = oneShot;
        }

        public uint FreshnessTime { get; private set; }

        public bool OneShot { get; private set; }
    }

    public interface IBackgroundTaskRegistration
    {
        string Name { get; }

        void Unregister(bool cancelTask);
    }

    public sealed class BackgroundTaskRegistration : IBackgroundTaskRegistration
    {
        private static readonly Dictionary<Guid, IBackgroundTaskRegistration> Registered = new Dictionary<Guid, IBackgroundTaskRegistration>();

        internal BackgroundTaskRegistration(string name, string taskEntryPoint, IBackgroundTrigger trigger)
        {
            this.TaskId = Guid.NewGuid();
            this.Name = name;
            this.TaskEntryPoint = taskEntryPoint;
            this.Trigger = trigger;
        }

        public static IReadOnlyDictionary<Guid, IBackgroundTaskRegistration> AllTasks
        {
            get
            {
                lock (Registered)
                    return new Dictionary<Guid, IBackgroundTaskRegistration>(Registered);
            }
        }

        public Guid TaskId { get; private set; }

        public string Name { get; private set; }

        /// <summary>Stand-in: the entry point and trigger it was registered with.</summary>
        internal string TaskEntryPoint { get; private set; }

        internal IBackgroundTrigger Trigger { get; private set; }

        public void Unregister(bool cancelTask)
        {
            // cancelTask is ignored here, since no task instance ever runs; with true, the Windows
            // Runtime also cancels a running instance.
            lock (Registered)
                Registered.Remove(this.TaskId);
        }

        internal static void Add(BackgroundTaskRegistration registration)
        {
            lock (Registered)
                Registered.Add(registration.TaskId, registration);
        }
    }

    public sealed class BackgroundTaskBuilder
    {
        private IBackgroundTrigger _trigger;

        public string Name { get; set; }

        public string TaskEntryPoint { get; set; }

        public void SetTrigger(IBackgroundTrigger trigger)
        {
            this._trigger = trigger;
        }

        public BackgroundTaskRegistration Register()
        {
            if (string.IsNullOrEmpty(this.Name) || this._trigger == null)
                throw new InvalidOperationException("A background task needs a name and a trigger.");
            var registration = new BackgroundTaskRegistration(this.Name, this.TaskEntryPoint, this._trigger);
            BackgroundTaskRegistration.Add(registration);
            return registration;
        }
    }
}
