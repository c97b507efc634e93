/*
 * Converts a view row into the contract-level IConsolidationTaskData by copying its fields into a
 * new ConsolidationTaskData, so callers outside this provider receive the contract type rather
 * than the PetaPoco class.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.ConsolidationAssociation.PetaPoco.Domain
{
    public static class DataMappingExtensions
    {
        /// <summary>
        /// Calling this on a null row throws NullReferenceException at the first property read,
        /// because the extension method does not check its receiver.
        /// </summary>
        public static IConsolidationTaskData ToData(this ConsolidationTaskStatusViewPoco consolidationTaskStatusViewPoco)
        {
            return new ConsolidationTaskData
                {
                    ConsolidationId = consolidationTaskStatusViewPoco.ConsolidationId,
                    ConsolidationTaskStatusId = consolidationTaskStatusViewPoco.ConsolidationTaskStatusId,
                    TaskType = consolidationTaskStatusViewPoco.TaskType,
                    IcsDeclarationId = consolidationTaskStatusViewPoco.IcsDeclarationId,
                    Position = consolidationTaskStatusViewPoco.Position,
                    ShouldShowOnShipment = consolidationTaskStatusViewPoco.ShouldShowOnChildShipment
                };
        }
    }
}
