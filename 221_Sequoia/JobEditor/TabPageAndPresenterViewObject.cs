namespace CYRETIX.Sequoia.Client.Job.JobEditor
{
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
    using DevExpress.XtraTab;
    
    /// <summary>
    /// This class is used to load the presenter and view associated with a particular tab
    /// </summary>
    internal class TabPageAndPresenterViewObject
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TabPageAndPresenterViewObject class.
        /// </summary>
        /// <param name="page">the page.</param>
        /// <param name="presenter">the presenter.</param>
        public TabPageAndPresenterViewObject(XtraTabPage page, IJobPagePresenter presenter)
        {
            this.Page = page;
            this.Presenter = presenter;
        }

        #endregion

        #region Public

        /// <summary>
        /// Gets the tab Page
        /// </summary>
        public XtraTabPage Page { get; private set; }

        /// <summary>
        /// gets the presenter
        /// </summary>
        public IJobPagePresenter Presenter { get; private set; }

        #endregion
    }
}
