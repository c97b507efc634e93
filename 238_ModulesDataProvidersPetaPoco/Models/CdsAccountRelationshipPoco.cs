/*
 * Maps one row of [CRM].[CdsAccountRelationship], which links a customer to an exporter and an
 * importer, with an optional seller and buyer and the delivery and valuation codes for that
 * pairing.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models
{
    [TableName("[CRM].[CdsAccountRelationship]")]
    [PrimaryKey("CdsAccountRelationshipID", autoIncrement = false)]
    public class CdsAccountRelationshipPoco
    {
        [Column("CdsAccountRelationshipID")]
        public Guid CdsAccountRelationshipId { get; set; }

        [Column("CustomerID")]
        public Guid CustomerId { get; set; }

        [Column("ExporterID")]
        public Guid ExporterId { get; set; }

        [Column("ImporterID")]
        public Guid ImporterId { get; set; }

        /// <summary>
        /// Nullable, unlike the other party ids, so a relationship row may have no seller or buyer.
        /// </summary>
        [Column("SellerID")]
        public Guid? SellerId { get; set; }

        [Column("BuyerID")]
        public Guid? BuyerId { get; set; }

        [Column("NatureOfTransaction")]
        public string NatureOfTransaction { get; set; }

        [Column("DeliveryTerms")]
        public string DeliveryTerms { get; set; }

        [Column("DeliveryTermsLocode")]
        public string DeliveryTermsLocode { get; set; }

        [Column("DeliveryTermsLocation")]
        public string DeliveryTermsLocation { get; set; }

        [Column("ValuationMethod")]
        public string ValuationMethod { get; set; }

        [Column("ValuationIndicator")]
        public string ValuationIndicator { get; set; }
    }
}
