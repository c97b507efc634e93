using System.Windows;

namespace CYRETIX.Sequoia.Controls.Wpf.UserControls.Busy
{
    /// <summary>
    /// Written for the build: drives a <see cref="BusyView"/>, visible only while it has a busy text.
    /// </summary>
    public class BusyPresenter : IBusyPresenter
    {
        private readonly BusyView m_View;

        public BusyPresenter(BusyView view)
        {
            m_View = view;
            SetBusyText(string.Empty);
        }

        public UIElement View
        {
            get { return m_View; }
        }

        public void SetBusyText(string text)
        {
            m_View.Text = text;
            m_View.Visibility = string.IsNullOrEmpty(text) ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
