/*
 * Maps a declaration-arrived internal payload onto the cdsDeclarationArrivedNotification contract
 * and serializes it to XML. Scalar fields are copied directly. Entry and acceptance dates and the
 * three money totals are included only when present. External references and item revenue lines
 * are converted entry by entry, with null collections giving empty lists. A failure anywhere is
 * logged and rethrown to the caller.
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

    public class CdsDeclarationArrivedNotificationEventMapper : XmlPublicationServiceEventToApiEventMapperBase<CdsDeclarationArrivedNotificationInternalPayload>
    {
        /// <summary>
        /// A static logger is resolved once per type through reflection on the type initializer, so
        /// every entry names this mapper.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Works only from the payload argument and fresh local objects, so concurrent calls share
        /// nothing except the logger.
        /// </summary>
        protected override string GenerateResponseContentFromXmlMessage(CdsDeclarationArrivedNotificationInternalPayload internalPayload)
        {
            try
            {
                // TotalPackages is the only header value converted, via ToString; every other
                // field is assigned unchanged, nulls included.
                var message = new cdsDeclarationArrivedNotification
                                  {
                                      declarationUcr = internalPayload.DeclarationUcr,
                                      ucrPartNumber = internalPayload.DeclarationUcrPart,
                                      masterUcr = internalPayload.MasterUcr,
                                      traderReference = internalPayload.TraderReference,
                                      totalPackages = internalPayload.TotalPackages.ToString(),
                                      goodsLocation = internalPayload.GoodsLocation,
                                      lrn = internalPayload.LocalReferenceNumber,
                                      declarationStatus = internalPayload.DeclarationStatus,
                                      mrn = internalPayload.MovementReferenceNumber,
                                      firstDefermentNumber = internalPayload.FirstDefermentNumber,
                                      secondDefermentNumber = internalPayload.SecondDefermentNumber,
                                      consignorEori = internalPayload.ConsignorEori,
                                      consigneeEori = internalPayload.ConsigneeEori,
                                      jobReference = internalPayload.JobReference,
                                  };
                // Setting the Specified flag alongside the value marks the optional element as
                // present. A null payload date leaves both alone.
                if (internalPayload.EntryDateTime.HasValue)
                {
                    message.entryDateTimeSpecified = true;
                    message.entryDateTime = internalPayload.EntryDateTime.Value;
                }

                if (internalPayload.AcceptanceDateTime.HasValue)
                {
                    message.acceptanceDateTimeSpecified = true;
                    message.acceptanceDateTime = internalPayload.AcceptanceDateTime.Value;
                }
                
                // Decimal.Round(value, 2) rounds halves to the even digit, e.g. 3.455 to 3.46 and
                // 3.445 to 3.44.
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
                
                // Starting from a new list guarantees a non-null collection. Each source Code and
                // Reference become code and description.
                message.externalReferences = new List<cdsDeclarationArrivedNotificationExternalJobReference>();
                if (internalPayload.ExternalReferences != null)
                {
                    foreach (var e in internalPayload.ExternalReferences)
                    {
                        message.externalReferences.Add(
                            new cdsDeclarationArrivedNotificationExternalJobReference
                                {
                                    code = e.Code,
                                    description = e.Reference
                                });
                    }
                }

                message.itemRevenueAmounts = new List<cdsDeclarationArrivedNotificationItem>();
                if (internalPayload.ItemRevenueAmounts != null)
                {
                    foreach (var ira in internalPayload.ItemRevenueAmounts)
                    {
                        // One contract item is built per payload entry, with commodity codes and
                        // number copied across before its tax lines are added.
                        var itemRevenueAmount = new cdsDeclarationArrivedNotificationItem();
                        itemRevenueAmount.commodityCode = ira.CommodityCode;
                        itemRevenueAmount.number = ira.Number;
                        itemRevenueAmount.firstAdditionalCommodityCode = ira.FirstAdditionalCommodityCode;
                        if (ira.TaxDetails != null)
                        {
                            foreach (var td in ira.TaxDetails)
                            {
                                var taxDetail = new cdsDeclarationArrivedNotificationItemTax();
                                decimal convertedValue;
                                // Round-tripping through the "F2" string yields a decimal with
                                // exactly two places, e.g. 4.1 becomes 4.10. A failed parse leaves
                                // assessedAmount unset instead of throwing.
                                if (decimal.TryParse(td.AssessedAmount.ToString("F2"), out convertedValue))
                                {
                                    taxDetail.assessedAmount = convertedValue;
                                }

                                // Unlike the assessed amount, the payable amount is stored as the
                                // formatted string itself.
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
                // The exception is logged with its details and rethrown so the caller still sees
                // the failure.
                Logger.Error(x => x.Message("Unexpected Exception thrown").Exception(e));
                throw;
            }
        }
    }
}
