/*
 * Pairs a Guid PrimaryKey with an int RowVersion and has no table attributes, so it is not
 * declared as a PetaPoco table class.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    internal class SaveCdsDeclarationResultData : ISaveCdsDeclarationResultData
    {
        public Guid PrimaryKey { get; set; }

        public int RowVersion { get; set; }
    }
}
