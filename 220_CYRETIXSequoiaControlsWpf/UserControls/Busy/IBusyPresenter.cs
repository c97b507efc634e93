using System.Windows;

namespace CYRETIX.Sequoia.Controls.Wpf.UserControls.Busy
{
    /// <summary>
    /// Written for the build: shows a busy message over a panel of a WPF view while its data is fetched.
    /// </summary>
    public interface IBusyPresenter
    {
        /// <summary>The view to place in the panel's busy host.</summary>
        UIElement View { get; }

        /// <summary>Shows the text; an empty text hides the busy view.</summary>
        void SetBusyText(string text);
    }
}
