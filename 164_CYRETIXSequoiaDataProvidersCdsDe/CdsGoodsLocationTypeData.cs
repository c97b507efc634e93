/*
 * PetaPoco lookup row for Sequoia.CdsGoodsLocationType that maps a Code to a Description under a
 * caller-supplied Guid key.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsGoodsLocationType")]
    [PrimaryKey("GoodsLocationTypeId", AutoIncrement = false)]
    internal class CdsGoodsLocationTypeData : ICdsGoodsLocationTypeData
    {
        public Guid GoodsLocationTypeId { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }
    }
}
