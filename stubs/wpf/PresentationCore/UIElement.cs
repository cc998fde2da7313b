// Stand-in for WPF's PresentationCore (Mono has none): the element type that ElementHost hosts. It draws nothing.
namespace System.Windows
{
    public class UIElement
    {
    }
}
