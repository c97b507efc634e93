namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn
{
    #region Using Directives

    using CYRETIX.Sequoia.MmcFramework;

    #endregion

    /// <summary>
    /// The custom parent list view
    /// </summary>
    [System.SerializableAttribute()]
    internal class ParentListView : MmcListView
    {
        #region Overridden Methods

        /// <summary>
        /// Adds the additional columns.
        /// </summary>
        protected override void AddAdditionalColumns()
        {
        }

        #endregion Overridden Methods
    }
}
