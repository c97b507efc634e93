/*
 * Carries one consolidation task's values as a mutable data object that implements
 * IConsolidationTaskData and has no logic of its own.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.ConsolidationAssociation.PetaPoco
{
    internal class ConsolidationTaskData : IConsolidationTaskData
    {
        public Guid ConsolidationTaskStatusId { get; set; }

        public Guid ConsolidationId { get; set; }

        public string TaskType { get; set; }

        public int Position { get; set; }

        /// <summary>
        /// Nullable, so a task may have no IcsDeclarationId.
        /// </summary>
        public Guid? IcsDeclarationId { get; set; }

        public bool ShouldShowOnShipment { get; set; }
    }
}
