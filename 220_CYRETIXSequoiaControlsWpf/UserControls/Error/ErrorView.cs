using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.Wpf.UserControls.Error
{
    /// <summary>
    /// Written for the build: the error view that the WinForms client (009) registers beside 113's
    /// CYRETIX.Sequoia.Controls.WinForms.IErrorView (the one the data views resolve).
    /// </summary>
    public interface IErrorView
    {
        string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Written for the build: the error message, centred over the panel it covers. A WinForms control, like the client that
    /// registers it, so that registering it needs no WPF (which Mono lacks).
    /// </summary>
    public class ErrorView : UserControl, IErrorView
    {
        private readonly Label m_Text = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public ErrorView()
        {
            Controls.Add(m_Text);
        }

        public string ErrorMessage
        {
            get { return m_Text.Text; }
            set { m_Text.Text = value; }
        }
    }
}
