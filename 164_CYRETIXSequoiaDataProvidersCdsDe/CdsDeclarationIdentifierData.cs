/*
 * Holds the reference strings that identify a declaration, as a serializable internal
 * implementation of ICdsDeclarationIdentifierData with no logic, so every value is whatever the
 * caller sets.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [Serializable]
    internal class CdsDeclarationIdentifierData : ICdsDeclarationIdentifierData
    {
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string TraderReference { get; set; }
        public string MovementReferenceNumber { get; set; }
    }
}
