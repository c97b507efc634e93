/*
 * Result of saving a CDS declaration: the saved record's primary key and its row version.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    public class SaveCdsDeclarationResultData : ISaveCdsDeclarationResultData
    {
        public System.Guid PrimaryKey { get; set; }

        public int RowVersion { get; set; }
    }
}
