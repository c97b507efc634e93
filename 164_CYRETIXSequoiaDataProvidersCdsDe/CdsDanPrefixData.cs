/*
 * PetaPoco row class for Sequoia.CdsDanPrefix that pairs a Code with a Description under a Guid
 * key, which PetaPoco does not generate.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsDanPrefix")]
    [PrimaryKey("DanPrefixId", AutoIncrement = false)]
    internal class CdsDanPrefixData : ICdsDanPrefixData
    {
        public Guid DanPrefixId { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }
    }
}
