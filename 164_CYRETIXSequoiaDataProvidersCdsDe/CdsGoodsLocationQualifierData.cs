/*
 * PetaPoco lookup row for Sequoia.CdsGoodsLocationQualifier with a Code, a Description and an
 * IsActive flag. AutoIncrement is false, so the caller supplies the Guid key.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsGoodsLocationQualifier")]
    [PrimaryKey("CdsGoodsLocationQualifierId", AutoIncrement = false)]
    internal class CdsGoodsLocationQualifierData : ICdsGoodsLocationQualifierData
    {
        public Guid CdsGoodsLocationQualifierId { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public bool IsActive { get; set; }
    }
}
