/*
 * Holds the header values of a stock declaration linked to a customs warehouse record, as
 * auto-properties with no logic, and exposes them through IAssociatedStockDeclaration. Codes and
 * currencies are stored as free strings, and the only nested data is a list of additions and
 * deductions whose entries carry their own Order.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Audit;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CustomsWarehouse
{
    [Auditable]
    public class AssociatedStockDeclaration : IAssociatedStockDeclaration
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Parent points back to the owning entity through ISequoiaEntity; nothing here sets it, so
        /// the code that builds the graph must assign it.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }
        public Guid StockDeclarationId { get; set; }
        /// <summary>
        /// StockDeclarationId is a plain Guid and reads Guid.Empty until set, while these two
        /// nullable ids can stay null, so either link may be absent.
        /// </summary>
        public Guid? CdsDeclarationId { get; set; }
        public Guid? CdsOfflineImportDeclarationId { get; set; }
        public ICdsInternalDeclarationTypeLookup InternalDeclarationType { get; set; }
        public string MovementRefenceNumber { get; set; }
        public string DeclarationUcr { get; set; }
        public string Representation { get; set; }
        public string TraderReference { get; set; }
        public string DispatchCountry { get; set; }
        public string InvoiceCurrency { get; set; }
        public string DeliveryTerms { get; set; }
        public string DeliveryTermsLocode { get; set; }
        public string DeliveryTermsLocation { get; set; }
        public string BorderTransportCountry { get; set; }
        public string BorderTransportMode { get; set; }
        public string NatureOfTransaction { get; set; }
        public string ApportionmentMode { get; set; }
        public string AirportOfLoading { get; set; }
        public string AirTransportCostsCode { get; set; }
        public string FreightChargesCurrency { get; set; }
        public string AllowableDiscountCurrency { get; set; }
        public string AllowableDiscountAmountCode { get; set; }
        public string AllowableDiscountPercentageCode { get; set; }
        public string InsuranceCurrency { get; set; }
        public string InsuranceCode { get; set; }
        public string OtherChargesCurrency { get; set; }
        public string OtherChargesCode { get; set; }
        public string HandlingChargesCurrency { get; set; }
        /// <summary>
        /// HandlingChargesAmount is the only numeric amount in the class; it is nullable, so null
        /// means no amount was given, which is not the same as zero.
        /// </summary>
        public decimal? HandlingChargesAmount { get; set; }
        public string HandlingChargesCode { get; set; }
        public string VatAdjustmentCurrency { get; set; }
        public string VatAdjustmentCode { get; set; }
        /// <summary>
        /// The class does not create this list, so it is null until assigned; callers must set it
        /// before adding entries, unlike ItemResponse, whose constructor creates its list.
        /// </summary>
        public List<IStockDeclarationAdditionsDeductions> StockDeclarationAdditionsDeductions { get; set; }
    }
}
