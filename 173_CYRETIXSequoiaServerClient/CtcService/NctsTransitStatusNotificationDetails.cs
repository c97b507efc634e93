/*
 * Plain data classes describing a transit status notification. A short identifier type names one
 * message by its id and name alongside the movement references. The details type holds the
 * movement summary, with nested transport details, external reference codes and house
 * consignments, and each consignment in turn holds its goods items. No behaviour is defined here;
 * the classes only carry values between layers.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.CtcService
{
    /// <summary>
    /// Identifies one notification message together with the local, movement and trader reference
    /// numbers it concerns.
    /// </summary>
    public class TransitStatusNotificationIdentifier
    {
        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string TraderReferenceNumber { get; set; }

        public Guid MessageId { get; set; }

        public string MessageName { get; set; }
    }
    
    /// <summary>
    /// Root of the notification payload; house consignments and external references hang below it
    /// as lists.
    /// </summary>
    public class TransitStatusNotificationDetails
    {
        public string TraderReferenceUcr { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        public TransportDetails TransportDetails { get; set; }

        public string ConsignorName { get; set; }

        public string ConsignorEori { get; set; }

        public string ConsigneeName { get; set; }

        public string ConsigneeEori { get; set; }

        public string Status { get; set; }

        public DateTime? StatusDateTime { get; set; }

        public string DeclarationType { get; set; }

        public string GuaranteeReference { get; set; }

        public string GuaranteeCurrency { get; set; }

        public decimal? GuaranteeAmount { get; set; }

        /// <summary>
        /// Nullable so that an unreported count can be told apart from zero.
        /// </summary>
        public int? TotalNumberOfHouseConsignmentItems { get; set; }

        public IList<HouseConsignmentDetails> HouseConsignmentDetails { get; set; }

        public IList<ExternalReference> ExternalReferences { get; set; }
    }

    /// <summary>
    /// One house consignment with its own parties and gross mass, ordered by SequenceNumber.
    /// </summary>
    public class HouseConsignmentDetails
    {
        public int SequenceNumber { get; set; }

        public decimal? GrossMass { get; set; }

        public string ConsignorName { get; set; }

        public string ConsignorEori { get; set; }

        public string ConsigneeName { get; set; }

        public string ConsigneeEori { get; set; }

        public IList<HouseConsignmentItemDetails> HouseConsignmentItemDetails { get; set; }
    }

    public class ExternalReference
    {
        public string Code { get; set; }
        public string Reference { get; set; }
    }

    /// <summary>
    /// One goods item in a house consignment; it carries its number inside the consignment and its
    /// number within the declaration.
    /// </summary>
    public class HouseConsignmentItemDetails
    {
        public string CommodityCode { get; set; }

        public string GoodsDescription { get; set; }

        public decimal? GrossMass { get; set; }

        public int GoodsItemNumber { get; set; }

        public int DeclarationGoodsItemNumber { get; set; }
    }

    /// <summary>
    /// Transport means for the movement; Type is a nullable code, and country and id are free
    /// strings.
    /// </summary>
    public class TransportDetails
    {
        public int? Type { get; set; }

        public string TransportCountry { get; set; }

        public string TransportId { get; set; }
    }
}
