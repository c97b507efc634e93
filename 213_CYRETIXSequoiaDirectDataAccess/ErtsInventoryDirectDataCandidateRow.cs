namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    /// <summary>
    /// Represents an actual implementation of the 
    ///  <see cref="ErtsInventory"/> Direct Data Candidate Row.
    /// </summary>
    internal class ErtsInventoryDirectDataCandidateRow
        : DirectDataCandidateRow, IErtsInventoryDirectDataCandidateRow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErtsInventoryDirectDataCandidateRow"/> class.
        /// </summary>
        /// <param name="badgeID">The badge ID.</param>
        /// <param name="airWaybillPrefix">The air waybill prefix.</param>
        /// <param name="airWaybillMaster">The air waybill master.</param>
        /// <param name="airWaybillHouse">The air waybill house.</param>
        /// <param name="airWaybillSplitReference">The air waybill split reference.</param>
        /// <param name="dataContext">The data context.</param>
        public ErtsInventoryDirectDataCandidateRow(Guid? badgeID, string airWaybillPrefix, string airWaybillMaster, string airWaybillHouse, string airWaybillSplitReference, DataContextBase dataContext)
            : base(dataContext)
        {
            TableName = "[Ccsuk].[ErtsInventory]";
            PrimaryKeyName = "ErtsInventoryID";

            Add("badgeID", badgeID);
            Add("airWaybillPrefix", airWaybillPrefix);
            Add("airWaybillMaster", airWaybillMaster);
            Add("airWaybillHouse", airWaybillHouse);
            Add("airWaybillSplitReference", airWaybillSplitReference);
        }
    }
}
