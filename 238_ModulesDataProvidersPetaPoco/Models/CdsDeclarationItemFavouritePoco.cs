/*
 * Maps one row of [Crm].[CdsDeclarationItemFavourite], stored per account. The two additional-code
 * columns hold comma-joined lists: CrmDataProvider splits them into List<string> on read and joins
 * them on save.
 */
using System;
using PetaPoco;


namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models
{
    [TableName("[Crm].[CdsDeclarationItemFavourite]")]
    [PrimaryKey("CdsDeclarationItemFavouriteID", autoIncrement = false)]
    public class CdsDeclarationItemFavouritePoco
    {
        [Column("CdsDeclarationItemFavouriteID")]
        public Guid CdsDeclarationItemFavouriteId { get; set; }

        [Column("AccountID")]
        public Guid AccountId { get; set; }

        [Column("CommodityCode")]
        public string CommodityCode { get; set; }

        /// <summary>
        /// Comma-separated, for example "A1,B2". Null or empty reads back as an empty list.
        /// </summary>
        [Column("CommodityAdditionalCodes")]
        public string CommodityAdditionalCodes { get; set; }

        [Column("GoodsDescription")]
        public string GoodsDescription { get; set; }

        [Column("ProcedureCode")]
        public string ProcedureCode { get; set; }

        [Column("ProcedureAdditionalCodes")]
        public string ProcedureAdditionalCodes { get; set; }

        [Column("Preference")]
        public string Preference { get; set; }

        [Column("OriginCountry")]
        public string OriginCountry { get; set; }

        [Column("CountryOfPreferentialOrigin")]
        public string CountryOfPreferentialOrigin { get; set; }

        [Column("DispatchCountry")]
        public string DispatchCountry { get; set; }

        [Column("DestinationCountry")]
        public string DestinationCountry { get; set; }

        [Column("IsImport")]
        public bool IsImport { get; set; }

        [Column("IsExport")]
        public bool IsExport { get; set; }
    }
}
