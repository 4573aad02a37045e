// Stand-in for the Coding4Fun toolkit's toast prompt (Coding4Fun.Toolkit.Controls). Nothing is drawn: Show writes
// "toast: <title>: <message>" to Console.Out. Not the library's code.
using System;

namespace Coding4Fun.Toolkit.Controls
{
    public class ToastPrompt
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public void Show()
        {
            Console.Out.WriteLine("toast: " + this.Title + ": " + this.Message);
        }
    }
}
