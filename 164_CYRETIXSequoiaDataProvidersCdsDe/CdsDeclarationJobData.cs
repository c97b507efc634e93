/*
 * Pairs a movement reference number with a job reference and a job header key as a plain
 * serializable object with no logic.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [Serializable]
    internal class CdsDeclarationJobData : ICdsDeclarationJobData
    {
        public string MovementReferenceNumber { get; set; }
        public string JobReference { get; set; }
        public Guid JobHeaderId { get; set; }
    }
}
