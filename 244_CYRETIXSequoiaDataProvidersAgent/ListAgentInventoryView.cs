namespace CYRETIX.Sequoia.DataProviders.AgentInventory.DevForce
{
    using System;
    using System.Data;
    using FensaFen.Persistence;

    /// <summary>
    /// The concrete Entity class (a business object) that represents a single record that will be retrieved from the database
    /// for the <c>ListAgentInventoryView</c> list.
    /// </summary>
    [Serializable]
    public sealed class ListAgentInventoryView : ListAgentInventoryViewDataRow
    {
        #region Constructors

        /// <summary>
        ///  Default constructor. 
        /// </summary>
        private ListAgentInventoryView() : this(null) { }

        /// <summary>
        ///  Builder constructor. This method is not normally called by application code.
        /// </summary>
        /// <param name="pRowBuilder"> The row builder that contains the <c>DataEntityManager</c>. </param>
        public ListAgentInventoryView(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #endregion
    }
}
