// Stand-in for the Windows Runtime XAML framework: Application and Window. The phone's own part of a start (create
// the app, launch or activate it) is done by the stand-in host through Application.Start and the Launch/Activate
// hooks below, which make the calls the phone makes. Application.LoadComponent hands the page to
// Application.ComponentLoader, the stand-in's XAML loader unless a host sets another. Not the phone's code.
using System;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Markup;

namespace Windows.UI.Xaml
{
    public sealed class ApplicationInitializationCallbackParams
    {
        internal ApplicationInitializationCallbackParams()
        {
        }
    }

    public delegate void ApplicationInitializationCallback(ApplicationInitializationCallbackParams p);

    public delegate void SuspendingEventHandler(object sender, SuspendingEventArgs e);

    public class Application
    {
        private ResourceDictionary _resources;

        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        /// <summary>
        /// Stand-in hook: reads a component's XAML (the page or control given to LoadComponent, and the .xaml's
        /// ms-appx:/// address) and builds its elements: the stand-in's XAML loader by default. Null, LoadComponent
        /// does nothing.
        /// </summary>
        public static Action<object, Uri> ComponentLoader { get; set; } = XamlLoader.LoadComponent;

        public ResourceDictionary Resources
        {
            get
            {
                if (this._resources == null)
                    this._resources = new ResourceDictionary();
                return this._resources;
            }
            set { this._resources = value; }
        }

        /// <summary>Stand-in: set once Exit() has been called; the host ends the run.</summary>
        public bool HasExited { get; private set; }

        public event SuspendingEventHandler Suspending;

        /// <summary>Stand-in: raised by Exit(), for the host.</summary>
        public event EventHandler Exited;

        public static void Start(ApplicationInitializationCallback callback)
        {
            if (callback == null)
                throw new ArgumentNullException("callback");
            callback(new ApplicationInitializationCallbackParams());
        }

        public static void LoadComponent(object component, Uri resourceLocator, ComponentResourceLocation componentResourceLocation)
        {
            if (component == null)
                throw new ArgumentNullException("component");
            if (resourceLocator == null)
                throw new ArgumentNullException("resourceLocator");
            var loader = ComponentLoader;
            if (loader != null)
                loader(component, resourceLocator);
        }

        public void Exit()
        {
            if (this.HasExited)
                return;
            this.HasExited = true;
            var handler = this.Exited;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>Stand-in host hook: the phone launches the app (from its tile).</summary>
        public void Launch(LaunchActivatedEventArgs args)
        {
            this.OnLaunched(args);
        }

        /// <summary>Stand-in host hook: the phone opens the app for something else than a launch (a vod:// link).</summary>
        public void Activate(IActivatedEventArgs args)
        {
            this.OnActivated(args);
        }

        protected virtual void OnLaunched(LaunchActivatedEventArgs args)
        {
        }

        protected virtual void OnActivated(IActivatedEventArgs args)
        {
        }
    }

    public sealed class WindowActivatedEventArgs
    {
        internal WindowActivatedEventArgs()
        {
        }
    }

    public sealed class Window
    {
        private static Window _current;

        private UIElement _content;

        private Window()
        {
        }

        public static Window Current
        {
            get
            {
                if (_current == null)
                    _current = new Window();
                return _current;
            }
        }

        /// <summary>Stand-in: true once Activate() has been called; content is then shown (Loaded raised).</summary>
        public bool Visible { get; private set; }

        public UIElement Content
        {
            get { return this._content; }
            set
            {
                if (object.ReferenceEquals(this._content, value))
                    return;
                var old = this._content as FrameworkElement;
                this._content = value;
                if (old != null)
                    old.RaiseUnloaded();
                var shown = value as FrameworkElement;
                if (this.Visible && shown != null)
                    shown.RaiseLoaded();
            }
        }

        public event EventHandler<WindowActivatedEventArgs> Activated;

        public void Activate()
        {
            this.Visible = true;
            var shown = this._content as FrameworkElement;
            if (shown != null)
                shown.RaiseLoaded();
            var handler = this.Activated;
            if (handler != null)
                handler(this, new WindowActivatedEventArgs());
        }
    }
}
