/*
 * Resolves the locations of a CUSCAR LOC segment onto an agent inventory. The arrival shed is
 * keyed by shed code and arrival port, while the receipt, origin and destination UN locations are
 * looked up by IATA port code.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
using FensaFen.Persistence;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory912.Cuscar
{
    internal static class LocSegmentTranslator
    {
        internal static void TranslateLocationDetails(AgentInventory agentInventory, CuscarLocLocationIdentificationSegment segment)
        {
            agentInventory.Shed = GetShedFromCode(segment.ArrivalShed, segment.ArrivalPort, agentInventory.PersistenceManager);
            // An unknown shed is created on the spot and saved at once, so later messages naming
            // the same shed and port find it.
            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.Shed))
            {
                agentInventory.Shed = MakeShedRecord(segment, agentInventory.PersistenceManager);
            }
            agentInventory.ReceiptUnLocation = GetLocationFromCode(segment.ArrivalPort, agentInventory.PersistenceManager);
            agentInventory.OriginUnLocation = GetLocationFromCode(segment.OriginPort, agentInventory.PersistenceManager);
            agentInventory.DestinationUnLocation = GetLocationFromCode(segment.DestinationPort, agentInventory.PersistenceManager);
        }

        private static Shed MakeShedRecord(CuscarLocLocationIdentificationSegment segment, PersistenceManager manager)
        {
            var shed = Shed.Create(manager, segment.ArrivalShed, segment.ArrivalPort);
            // New sheds start active.
            shed.IsActive = true;
            // Only the shed is saved here, separately from any later save of the agent inventory.
            manager.SaveChanges(new Entity[] { shed });
            return shed;
        }

        private static UnLocation GetLocationFromCode(string port, PersistenceManager manager)
        {
            // An empty port gives the null entity without running a query, so a missing origin or
            // destination clears that location.
            if (string.IsNullOrEmpty(port))
            {
                return manager.GetNullEntity<UnLocation>();
            }

            var query = RdbQueryLibrary.GetUnLocationFromIataPortCode(port);
            return manager.GetEntity<UnLocation>(query);
        }

        private static Shed GetShedFromCode(string shed, string arrivalPort, PersistenceManager manager)
        {
            var query = ShedQueries.GetShedByCodeAndIataPort(shed, arrivalPort);
            return manager.GetEntity<Shed>(query);
        }
    }
}
