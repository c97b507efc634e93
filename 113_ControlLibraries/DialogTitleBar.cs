// Written for the build: the title bar at the top of the client's dialogs (a bold title over a description), named by
// the designers that create it (113's find-entities and search-criteria dialogs, and the client modules).
using System.Drawing;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Controls.WinForms
{
    public class DialogTitleBar : UserControl
    {
        private readonly Label m_TitleLabel = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 20 };
        private readonly Label m_DescriptionLabel = new Label { Dock = DockStyle.Fill, AutoSize = false };

        public DialogTitleBar()
        {
            BackColor = Color.White;
            Height = 50;
            m_TitleLabel.Font = new Font(Font, FontStyle.Bold);
            Controls.Add(m_DescriptionLabel);
            Controls.Add(m_TitleLabel);
        }

        public string Title { get { return m_TitleLabel.Text; } set { m_TitleLabel.Text = value; } }

        public string Description { get { return m_DescriptionLabel.Text; } set { m_DescriptionLabel.Text = value; } }
    }
}
