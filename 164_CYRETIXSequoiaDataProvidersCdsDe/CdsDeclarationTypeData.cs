/*
 * PetaPoco lookup row for Sequoia.CdsDeclarationType that holds a Guid key PetaPoco does not
 * generate, a Code, a Description and an IsBold flag.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsDeclarationType")]
    [PrimaryKey("DeclarationTypeId", AutoIncrement = false)]
    internal class CdsDeclarationTypeData : ICdsDeclarationTypeData
    {
        public Guid DeclarationTypeId { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public bool IsBold { get; set; }
    }
}
