using System.Windows;

namespace CYRETIX.Sequoia.Controls.Wpf
{
    /// <summary>
    /// Written for the build: visibility checks of WPF elements.
    /// </summary>
    public static class UIElementExtensions
    {
        /// <summary>
        /// True when the element is shown (it and all its parents visible) and has been laid out with a size.
        /// </summary>
        public static bool IsReallyVisible(this FrameworkElement element)
        {
            return element.IsVisible && element.ActualWidth > 0 && element.ActualHeight > 0;
        }
    }
}
