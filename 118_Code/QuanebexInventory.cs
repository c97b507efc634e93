/*
 * Models one inventory row that can create subordinate rows in a consignment hierarchy.
 * AddSubordinate refuses split-level parents and creates a new row with this row's persistence
 * manager. It links the new row to its parent by reference and by ID. SetConsignmentCategory then
 * derives the child's category from the parent's: basic becomes split basic, master becomes house,
 * house becomes split house, and prearrival master becomes prearrival house.
 */
#region Using Directives

using System;

#endregion

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
    #region Using Directives

    #endregion

    /// <summary>
    ///   Represents a record in the Quanebex Inventory table.
    /// </summary>
    [Serializable()]
    public sealed class QuanebexInventory : QuanebexInventoryDataRow
    {
        /// <summary>
        /// The parameterless constructor passes a null row builder to the public constructor.
        /// </summary>
        private QuanebexInventory() : this(null)
        {
        }

        /// <summary>
        ///   Initializes a new instance of the <see cref = "QuanebexInventory" /> class.
        /// </summary>
        /// <param name = "pRowBuilder"></param>
        public QuanebexInventory(System.Data.DataRowBuilder pRowBuilder) :
                base(pRowBuilder)
        {
        }

        internal QuanebexInventory AddSubordinate()
        {
            // Split categories are the lowest level, so both are refused before any row is
            // created; a refused call creates nothing.
            if (ConsignmentCategory == ConsignmentCategoryDataRow.SplitBasicConsignment(PersistenceManager) 
                || ConsignmentCategory == ConsignmentCategoryDataRow.SplitHouseConsignment(PersistenceManager))
            {
                throw new InvalidOperationException("Cannot add subordinate records to a Split level consignment");
            }

            var subordinateRecord = Create<QuanebexInventory>(PersistenceManager);

            // Both the navigation reference and the key value are set, so the link holds whichever
            // of the two a reader uses.
            subordinateRecord.ParentQuanebexInventory = this;
            subordinateRecord.ParentQuanebexInventoryID = QuanebexInventoryID;

            // The category is chosen from this row's category, so it must be set after the parent
            // link and before the row is returned.
            SetConsignmentCategory(subordinateRecord);

            return subordinateRecord;
        }

        /// <summary>
        /// A parent category outside the four listed leaves the child's category as Create produced
        /// it; for example, a prearrival house parent matches no branch, so the child gets no
        /// category from this method.
        /// </summary>
        private void SetConsignmentCategory(QuanebexInventory subordinateRecord)
        {
            if (ConsignmentCategory == ConsignmentCategoryDataRow.BasicConsignment(PersistenceManager))
            {
                subordinateRecord.ConsignmentCategory = ConsignmentCategoryDataRow.SplitBasicConsignment(PersistenceManager);
            }
            else if (ConsignmentCategory == ConsignmentCategoryDataRow.MasterConsignment(PersistenceManager))
            {
                subordinateRecord.ConsignmentCategory = ConsignmentCategoryDataRow.HouseConsignment(PersistenceManager);
            }
            else if (ConsignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(PersistenceManager))
            {
                subordinateRecord.ConsignmentCategory = ConsignmentCategoryDataRow.SplitHouseConsignment(PersistenceManager);
            }
            else if (ConsignmentCategory == ConsignmentCategoryDataRow.PrearrivalMasterConsignment(PersistenceManager))
            {
                subordinateRecord.ConsignmentCategory = ConsignmentCategoryDataRow.PrearrivalHouseConsignment(PersistenceManager);
            }
        }
    }
}
