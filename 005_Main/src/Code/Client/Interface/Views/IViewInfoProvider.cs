namespace CYRETIX.Sequoia.Client.Interface.Views
{
    public interface IViewInfoProvider
    {
        #region Properties

        /// <summary>
        /// Gets the page title.
        /// </summary>
        /// <value>The page title.</value>
        string PageTitle { get; }

        /// <summary>
        /// Gets the name of the page.
        /// </summary>
        /// <value>The name of the page.</value>
        string PageName { get; }
        #endregion                       

    }
}
