// Stand-in for WPF's WindowsFormsIntegration (Mono has none): a plain Control that keeps the WPF element
// it hosts. WPF isn't rebuilt here, so the element is not drawn.
namespace System.Windows.Forms.Integration
{
    public class ElementHost : Control
    {
        public UIElement Child { get; set; }
    }
}
