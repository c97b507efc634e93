/*
 * Produces the XML for a declaration-clearance notification from its internal payload. Scalar
 * references are copied into a new cdsDeclarationClearanceNotification. Entry and clearance dates
 * and the duty, VAT and other totals are set only when they have values. External references and
 * item-level tax details are then converted into the contract types before XmlSerialization
 * renders the result. Exceptions are logged and propagated unchanged.
 */
namespace CYRETIX.Sequoia.Api.Publication
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Api.Common.Domain.Cds;
    using CYRETIX.Sequoia.Api.Contracts;
    using CYRETIX.Sequoia.Common.Domain.Events;

    public class CdsDeclarationClearanceNotificationEventMapper : XmlPublicationServiceEventToApiEventMapperBase<CdsDeclarationClearanceNotificationInternalPayload>
    {
        /// <summary>
        /// The logger is created once for the class, and reflection from the static initializer
        /// supplies this mapper type as its category.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns the serialized clearance message. A null payload would throw when its first
        /// property is read, and that exception is logged and rethrown like any other.
        /// </summary>
        protected override string GenerateResponseContentFromXmlMessage(CdsDeclarationClearanceNotificationInternalPayload internalPayload)
        {
            try
            {
                // Fields are copied without checks or defaults; TotalPackages alone is turned into
                // its string form.
                var message = new cdsDeclarationClearanceNotification
                                  {
                                      declarationType = internalPayload.DeclarationType,
                                      declarationUcr = internalPayload.DeclarationUcr,
                                      ucrPartNumber = internalPayload.DeclarationUcrPart,
                                      masterUcr = internalPayload.MasterUcr,
                                      traderReference = internalPayload.TraderReference,
                                      totalPackages = internalPayload.TotalPackages.ToString(),
                                      goodsLocation = internalPayload.GoodsLocation,
                                      lrn = internalPayload.LocalReferenceNumber,
                                      mrn = internalPayload.MovementReferenceNumber,
                                      firstDefermentNumber = internalPayload.FirstDefermentNumber,
                                      secondDefermentNumber = internalPayload.SecondDefermentNumber,
                                      consignorEori = internalPayload.ConsignorEori,
                                      consigneeEori = internalPayload.ConsigneeEori,
                                      jobReference = internalPayload.JobReference,
                                  };
                if (internalPayload.EntryDateTime.HasValue)
                {
                    message.entryDateTimeSpecified = true;
                    message.entryDateTime = internalPayload.EntryDateTime.Value;
                }

                // The clearance date and its Specified flag are set together, so the flag is only
                // true when a real value is present.
                if (internalPayload.ClearanceDateTime.HasValue)
                {
                    message.clearanceDateTimeSpecified = true;
                    message.clearanceDateTime = internalPayload.ClearanceDateTime.Value;
                }
                
                // Rounding uses Decimal.Round's to-even rule at two places: 8.005 becomes 8.00 and
                // 8.015 becomes 8.02.
                if (internalPayload.TotalDuty.HasValue)
                {
                    message.totalDutySpecified = true;
                    message.totalDuty = Decimal.Round(internalPayload.TotalDuty.Value, 2);
                }

                if (internalPayload.TotalVat.HasValue)
                {
                    message.totalVatSpecified = true;
                    message.totalVat = Decimal.Round(internalPayload.TotalVat.Value, 2);
                }

                if (internalPayload.TotalOther.HasValue)
                {
                    message.totalOtherSpecified = true;
                    message.totalOther = Decimal.Round(internalPayload.TotalOther.Value, 2);
                }
                
                // This is always assigned a fresh list, so a payload with no external references
                // produces an empty collection, not a missing one.
                message.externalReferences = new List<cdsDeclarationClearanceNotificationExternalJobReference>();
                if (internalPayload.ExternalReferences != null)
                {
                    foreach (var e in internalPayload.ExternalReferences)
                    {
                        message.externalReferences.Add(
                            new cdsDeclarationClearanceNotificationExternalJobReference
                                {
                                    code = e.Code,
                                    description = e.Reference
                                });
                    }
                }

                message.itemRevenueAmounts = new List<cdsDeclarationClearanceNotificationItem>();
                if (internalPayload.ItemRevenueAmounts != null)
                {
                    foreach (var ira in internalPayload.ItemRevenueAmounts)
                    {
                        var itemRevenueAmount = new cdsDeclarationClearanceNotificationItem();
                        itemRevenueAmount.commodityCode = ira.CommodityCode;
                        itemRevenueAmount.number = ira.Number;
                        itemRevenueAmount.firstAdditionalCommodityCode = ira.FirstAdditionalCommodityCode;
                        // Null tax details are skipped, leaving the item with whatever tax
                        // collection the contract type gives it.
                        if (ira.TaxDetails != null)
                        {
                            foreach (var td in ira.TaxDetails)
                            {
                                var taxDetail = new cdsDeclarationClearanceNotificationItemTax();
                                decimal convertedValue;
                                // "F2" formatting followed by TryParse fixes the scale at two
                                // decimals, e.g. 0.5 becomes 0.50. When the string does not parse,
                                // the assessed amount keeps its default.
                                if (decimal.TryParse(td.AssessedAmount.ToString("F2"), out convertedValue))
                                {
                                    taxDetail.assessedAmount = convertedValue;
                                }

                                // Stored as two-decimal text in the current culture, e.g. 19
                                // becomes "19.00".
                                taxDetail.payableAmount = td.PayableAmount.ToString("F2");

                                taxDetail.methodOfPayment = td.MethodOfPayment;
                                taxDetail.type = td.Type;

                                itemRevenueAmount.taxDetails.Add(taxDetail);
                            }
                        }

                        message.itemRevenueAmounts.Add(itemRevenueAmount);
                    }
                }

                var serializer = new XmlSerialization();
                return serializer.SerializeObjectToXml(message);
            }
            catch (Exception e)
            {
                // Logging happens here before rethrowing, so each failure is recorded once with
                // its exception attached.
                Logger.Error(x => x.Message("Unexpected Exception thrown").Exception(e));
                throw;
            }
        }
    }
}
