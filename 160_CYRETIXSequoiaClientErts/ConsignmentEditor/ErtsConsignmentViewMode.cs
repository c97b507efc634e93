/*
 * Lists the states the consignment editor can be in: creating, created or split for basic, master
 * and house consignments, their pre-arrival forms, an orphaned pre-arrival house, four locked
 * states and None. No member has an explicit value, so the default of this enum is
 * BasicConsignmentCreating (0), not None.
 */
namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    public enum ErtsConsignmentViewMode
    {
        BasicConsignmentCreating,
        BasicConsignmentCreated,
        BasicConsignmentSplit,
        MasterConsolidationCreating,
        MasterConsolidationCreated,
        HouseConsignmentCreated,
        HouseConsignmentSplit,
        PrearrivalHouseConsignmentCreated,
        PrearrivalBasicConsignmentCreating,
        PrearrivalBasicConsignmentCreated,
        PrearrivalMasterConsolidationCreating,
        PrearrivalMasterConsignmentCreated,
        OrphanedPrearrivalHouseConsignmentCreated,
        LockedSplit,
        LockedHouse,
        LockedMaster,
        LockedBasic,
        /// <summary>
        /// None is the last member, so its value is 17, and inserting members above it changes the
        /// numbers.
        /// </summary>
        None
    }
}
