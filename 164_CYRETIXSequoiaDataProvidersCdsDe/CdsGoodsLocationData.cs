/*
 * PetaPoco row class for Sequoia.CdsGoodsLocation. It describes a location by
 * GoodsLocationCountryId, type, qualifier and identifier, with an optional DefaultShedId and an
 * IsDefault flag, and every property is mapped.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsGoodsLocation")]
    [PrimaryKey("GoodsLocationId", AutoIncrement = false)]
    internal class CdsGoodsLocationData : ICdsGoodsLocationData
    {
        public Guid GoodsLocationId { get; set; }

        public string Description { get; set; }

        public Guid GoodsLocationCountryId { get; set; }

        public string GoodsLocationType { get; set; }

        public string GoodsLocationQualifier { get; set; }

        public string GoodsLocationIdentifier { get; set; }

        public string GoodsLocation { get; set; }

        /// <summary>
        /// This is nullable, so NULL is stored when no shed is linked.
        /// </summary>
        public Guid? DefaultShedId { get; set; }

        public bool IsDefault { get; set; }
    }
}
