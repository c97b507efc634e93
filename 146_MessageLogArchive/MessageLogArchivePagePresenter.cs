/*
 * Drives the archive search page: the constructor attaches itself to the view, Initialise creates
 * the data context once and points it at the connection string from settings, and Search turns the
 * user's text into a LIKE query that the view receives. Initialise must run before Search, because
 * the context is created only there.
 */
using System.Linq;
using CYRETIX.Sequoia.Toolbox.Api;
using System.Data.Linq.SqlClient;

namespace CYRETIX.Sequoia.Toolbox.MessageLogArchiveAddin
{
    public class MessageLogArchivePagePresenter : IMessageLogArchivePagePresenter, IToolboxPage
    {
        private MessageLogArchiveDataContext m_DataContext;
        public IQueryString QueryString { get; set; }        
        /// <summary>
        /// The host reaches the view through IToolboxPage; the as cast yields null when the view is
        /// not a Windows Forms Control.
        /// </summary>
        System.Windows.Forms.Control IToolboxPage.View { get { return View as System.Windows.Forms.Control; } }
        public IMessageLogArchivePageView View { get; set; }
        protected ISettingsService Settings { get; private set; }

        public MessageLogArchivePagePresenter(IMessageLogArchivePageView view, ISettingsService settings)
        {
            Settings = settings;
            View = view;
            view.Text = "Message Log";
            view.SetPresenter(this);
        }

        public void Initialise()
        {
            if (m_DataContext == null)
            {
                m_DataContext = new MessageLogArchiveDataContext();
            }
            // Applied on every call, so a changed setting takes effect the next time the page is
            // initialised.
            m_DataContext.Connection.ConnectionString = Settings.ConnectionString;
        }

        /// <summary>
        /// Perform the message archive search
        /// </summary>
        public void Search(string searchString)
        {
            View.EnableSearchButton(false);

            // Wraps the text in % so it matches anywhere in Message: "abc" becomes "%abc%"; an
            // empty or null string gives "%%", which matches every non-null Message, and any % or
            // _ the user types act as wildcards.
            var paddedString = "%" + searchString + "%";
            // Deferred query: no SQL runs here; it executes when the view enumerates
            // QueriableSource, returning rows oldest CreatedOn first.
            var archives = m_DataContext.MessageLogArchives                
                .Where(s => SqlMethods.Like(s.Message, paddedString))
                .OrderBy(s=>s.CreatedOn);

            View.QueriableSource = archives.AsQueryable();
            View.EnableSearchButton(true);
        }
    }
}
