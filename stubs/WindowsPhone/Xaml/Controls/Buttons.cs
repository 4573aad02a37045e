// Stand-in for the Windows Runtime XAML framework: buttons, app bars and their icons. A press is simulated with the
// internal PerformClick, which raises Click and runs the button's command as the phone does. Not the phone's code.
using System.Collections.Generic;
using System.Windows.Input;
using Windows.Foundation.Collections;

namespace Windows.UI.Xaml.Controls.Primitives
{
    public class ButtonBase : ContentControl
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(ButtonBase), new PropertyMetadata(null));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(ButtonBase), new PropertyMetadata(null));

        public event RoutedEventHandler Click;

        /// <summary>
        /// Setting a command leaves IsEnabled as it is in this stub; on the platform the button is
        /// disabled while the command's CanExecute returns false and follows its CanExecuteChanged
        /// event.
        /// </summary>
        public ICommand Command
        {
            get { return (ICommand)this.GetValue(CommandProperty); }
            set { this.SetValue(CommandProperty, value); }
        }

        public object CommandParameter
        {
            get { return this.GetValue(CommandParameterProperty); }
            set { this.SetValue(CommandParameterProperty, value); }
        }

        /// <summary>Stand-in: the button is pressed (nothing happens while it is disabled).</summary>
        internal void PerformClick()
        {
            if (!this.IsEnabled)
                return;
            var handler = this.Click;
            if (handler != null)
                handler(this, new RoutedEventArgs { OriginalSource = this });
            var command = this.Command;
            if (command != null && command.CanExecute(this.CommandParameter))
                command.Execute(this.CommandParameter);
        }
    }
}

namespace Windows.UI.Xaml.Controls
{
    public class Button : Windows.UI.Xaml.Controls.Primitives.ButtonBase
    {
    }

    public sealed class HyperlinkButton : Windows.UI.Xaml.Controls.Primitives.ButtonBase
    {
    }

    public enum Symbol
    {
        Accept = 57611,
        Delete = 57607,
        Download = 57624,
        Favorite = 57651,
        Find = 57626,
        FullScreen = 57817,
        Help = 57543,
        List = 57668,
        Play = 57602,
        Refresh = 57673
    }

    public class IconElement : FrameworkElement
    {
    }

    public sealed class SymbolIcon : IconElement
    {
        public SymbolIcon(Symbol symbol)
        {
            this.Symbol = symbol;
        }

        public Symbol Symbol { get; set; }
    }

    public interface ICommandBarElement
    {
    }

    public sealed class AppBarButton : Button, ICommandBarElement
    {
        /// <summary>
        /// Label and Icon are plain properties in this stub, unlike the platform, where they are
        /// dependency properties that can be bound and set from a style.
        /// </summary>
        public string Label { get; set; }

        public IconElement Icon { get; set; }
    }

    public enum AppBarClosedDisplayMode
    {
        Compact = 0,
        Minimal = 1
    }

    public class AppBar : ContentControl
    {
        public AppBarClosedDisplayMode ClosedDisplayMode { get; set; }
    }

    public sealed class CommandBar : AppBar
    {
        public CommandBar()
        {
            this.PrimaryCommands = new CommandList(this);
            this.SecondaryCommands = new CommandList(this);
        }

        public IObservableVector<ICommandBarElement> PrimaryCommands { get; private set; }

        public IObservableVector<ICommandBarElement> SecondaryCommands { get; private set; }

        internal override IEnumerable<DependencyObject> LogicalChildren
        {
            get
            {
                foreach (var child in base.LogicalChildren)
                    yield return child;
                foreach (var command in this.PrimaryCommands)
                {
                    if (command is DependencyObject)
                        yield return (DependencyObject)command;
                }
                foreach (var command in this.SecondaryCommands)
                {
                    if (command is DependencyObject)
                        yield return (DependencyObject)command;
                }
            }
        }

        private sealed class CommandList : ObservableVector<ICommandBarElement>
        {
            private readonly CommandBar _owner;

            public CommandList(CommandBar owner)
            {
                this._owner = owner;
            }

            protected override void OnItemAdded(ICommandBarElement item)
            {
                this._owner.Adopt(item, true);
            }

            protected override void OnItemRemoved(ICommandBarElement item)
            {
                this._owner.Adopt(item, false);
            }
        }
    }
}
