/*
 * Builds the archive search page in code, with a search box and a button above a read-only grid. A
 * click passes the box's text to the presenter, which answers by setting QueriableSource; the
 * query runs at once and its results fill the grid.
 */
using System.Linq;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Toolbox.MessageLogArchiveAddin
{
    // Not in the first commit (its designer file is lost): the search page the module registers, a search box and a grid of
    // the archived messages that match.
    public class MessageLogArchivePageView : UserControl, IMessageLogArchivePageView
    {
        private readonly TextBox m_SearchText = new TextBox { Dock = DockStyle.Fill };
        private readonly Button m_SearchButton = new Button { Text = "Search", Dock = DockStyle.Right };
        private readonly DataGridView m_Results = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private IMessageLogArchivePagePresenter m_Presenter;

        public MessageLogArchivePageView()
        {
            // The panel is as tall as the text box's preferred height, so the search row takes one
            // line.
            var searchPanel = new Panel { Dock = DockStyle.Top, Height = m_SearchText.PreferredHeight };
            searchPanel.Controls.Add(m_SearchText);
            searchPanel.Controls.Add(m_SearchButton);
            // The grid is added before the top-docked panel, so the panel is laid out first and
            // the Fill grid takes the rest.
            Controls.Add(m_Results);
            Controls.Add(searchPanel);

            // The null check makes a click before SetPresenter do nothing.
            m_SearchButton.Click += (sender, e) => m_Presenter?.Search(m_SearchText.Text);
        }

        public IQueryable<MessageLogArchive> QueriableSource
        {
            // ToList runs the query here, and the grid is bound to the resulting list rather than
            // to the query; setting null clears the grid.
            set { m_Results.DataSource = value?.ToList(); }
        }

        public void SetPresenter(IMessageLogArchivePagePresenter presenter)
        {
            m_Presenter = presenter;
        }

        public void EnableSearchButton(bool enabled)
        {
            m_SearchButton.Enabled = enabled;
        }
    }
}
