// Stand-in for the Windows Runtime: Windows.UI.Xaml.Markup.IComponentConnector, through which the XAML loader
// hands a page each element that carries an x:Name or an event hookup, by its connection id. Not the phone's code.
namespace Windows.UI.Xaml.Markup
{
    public interface IComponentConnector
    {
        void Connect(int connectionId, object target);
    }
}
