/*
 * Maps a row of [Ncts].[NctsDeclarationItem], one numbered goods item under a declaration header.
 * It has an optional type, destination and dispatch countries and payment method, plus a
 * description, commodity code, masses, commercial reference and dangerous goods code. The caller
 * sets the Guid key because autoIncrement is false.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName("[Ncts].[NctsDeclarationItem]")]
    [PrimaryKey("NctsDeclarationItemID", autoIncrement = false)]
    public class NctsDeclarationItemPoco
    {
        [Column("NctsDeclarationItemID")]
        public Guid NctsDeclarationItemId { get; set; }

        [Column("NctsDeclarationHeaderID")]
        public Guid NctsDeclarationHeaderId { get; set; }

        [Column("NctsDeclarationTypeID")]
        public Guid? NctsDeclarationTypeId { get; set; }


        [Column("DestinationCountryID")]
        public Guid? DestinationCountryId { get; set; }

        [Column("DispatchCountryID")]
        public Guid? DispatchCountryId { get; set; }

        [Column("MethodOfPaymentID")]
        public Guid? MethodOfPaymentId { get; set; }

        /// <summary>
        /// ItemNumber is non-nullable, and nothing here keeps it unique within a header.
        /// </summary>
        [Column("ItemNumber")]
        public int ItemNumber { get; set; }

        [Column("GoodsDescription")]
        public string GoodsDescription { get; set; }

        [Column("CommodityCode")]
        public string CommodityCode { get; set; }

        /// <summary>
        /// GrossMass and NetMass are nullable doubles, so either mass can be absent.
        /// </summary>
        [Column("GrossMass")]
        public double? GrossMass { get; set; }

        [Column("NetMass")]
        public double? NetMass { get; set; }

        [Column("CommercialReferenceNumber")]
        public string CommercialReferenceNumber { get; set; }

        [Column("UnDangerousGoodsCode")]
        public string UnDangerousGoodsCode { get; set; }

        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
