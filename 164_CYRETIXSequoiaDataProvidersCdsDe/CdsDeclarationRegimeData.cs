/*
 * Describes one declaration regime as a serializable lookup row with a key, code, description and
 * Order integer; no sorting is done here.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [Serializable]
    internal class CdsDeclarationRegimeData : ICdsDeclarationRegimeData
    {
        public Guid DeclarationRegimeId { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public int Order { get; set; }
    }
}
