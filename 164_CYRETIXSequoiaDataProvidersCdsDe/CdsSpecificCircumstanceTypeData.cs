/*
 * Holds one specific-circumstance lookup entry, a key with its code and description, as a
 * serializable object with no logic.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [Serializable]
    internal class CdsSpecificCircumstanceTypeData : ICdsSpecificCircumstanceTypeData
    {
        public Guid CdsSpecificCircumstanceTypeId { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
