// Stand-in for the Windows Runtime: Windows.UI.Popups' message dialog and its commands. Nothing is drawn:
// ShowAsync writes "dialog: <title>: <content>" to Console.Out, picks a command (the one MessageDialog.Answer
// chooses, else the first), invokes its handler and returns it. Not the phone's code.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Windows.UI.Popups
{
    public delegate void UICommandInvokedHandler(IUICommand command);

    [Flags]
    public enum MessageDialogOptions
    {
        None = 0,
        AcceptUserInputAfterDelay = 1
    }

    public interface IUICommand
    {
        string Label { get; set; }

        UICommandInvokedHandler Invoked { get; set; }
    }

    public sealed class UICommand : IUICommand
    {
        public UICommand(string label)
        {
            this.Label = label;
        }

        public UICommand(string label, UICommandInvokedHandler action)
        {
            this.Label = label;
            this.Invoked = action;
        }

        public string Label { get; set; }

        public UICommandInvokedHandler Invoked { get; set; }
    }

    public sealed class MessageDialog
    {
        /// <summary>
        /// Stand-in hook for tests and the host: given the dialog being shown, returns the command the user picks
        /// (null picks the first). Unset, the first command is picked.
        /// </summary>
        public static Func<MessageDialog, IUICommand> Answer { get; set; }

        public MessageDialog(string content)
            : this(content, string.Empty)
        {
        }

        public MessageDialog(string content, string title)
        {
            this.Content = content;
            this.Title = title;
            this.Commands = new List<IUICommand>();
        }

        public string Title { get; set; }

        public string Content { get; set; }

        public IList<IUICommand> Commands { get; private set; }

        public MessageDialogOptions Options { get; set; }

        public IAsyncOperation<IUICommand> ShowAsync()
        {
            Console.Out.WriteLine("dialog: " + this.Title + ": " + this.Content);
            IUICommand chosen = null;
            var answer = Answer;
            if (answer != null)
                chosen = answer(this);
            // With no commands of its own the phone shows a single "close" button.
            if (chosen == null)
                chosen = this.Commands.Count > 0 ? this.Commands[0] : new UICommand("close");
            try
            {
                if (chosen.Invoked != null)
                    chosen.Invoked(chosen);
            }
            catch (Exception ex)
            {
                return Task.FromException<IUICommand>(ex).AsAsyncOperation();
            }
            return Task.FromResult(chosen).AsAsyncOperation();
        }
    }
}
