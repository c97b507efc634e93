using System.Windows;
using System.Windows.Controls;

namespace CYRETIX.Sequoia.Controls.Wpf.UserControls.Busy
{
    /// <summary>
    /// Written for the build: the busy message, centred over the panel it covers.
    /// </summary>
    public class BusyView : UserControl
    {
        private readonly TextBlock m_Text = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };

        public BusyView()
        {
            Content = m_Text;
        }

        public string Text
        {
            get { return m_Text.Text; }
            set { m_Text.Text = value; }
        }
    }
}
