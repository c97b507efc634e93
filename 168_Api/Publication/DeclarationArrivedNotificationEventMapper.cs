/*
 * Builds the XML body of an arrived-declaration notification from its internal payload. The
 * declaration type is parsed first, and null is returned if that fails. Otherwise scalar fields
 * are copied straight across, and optional dates and money totals are set and flagged only when
 * present, with totals rounded to two places. External references and item tax lines are rebuilt
 * into the generated notification types before serialization. Failures are logged and rethrown
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class DeclarationArrivedNotificationEventMapper : XmlPublicationServiceEventToApiEventMapperBase<DeclarationArrivedNotificationInternalPayload>
    {
        /// <summary>
        /// Because this is evaluated in the static constructor, DeclaringType is this mapper, and
        /// one logger serves all instances.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        protected override string GenerateResponseContentFromXmlMessage(
            DeclarationArrivedNotificationInternalPayload internalPayload)
        {
            try
            {
                declarationArrivedNotificationDeclarationType declarationType;
                // A name that is not a member, or null, ends the mapping here with no XML. Numeric
                // text such as "1" parses even when it matches no defined member.
                if (!Enum.TryParse(internalPayload.DeclarationType, out declarationType))
                {
                    return null;
                }

                var declarationArrivedNotification = new declarationArrivedNotification
                {
                    declarationType = declarationType,
                    declarationUcr = internalPayload.DeclarationUcr,
                    ucrPartNumber = internalPayload.DeclarationUcrPart,
                    masterUcr = internalPayload.MasterUcr,
                    entryVersion = internalPayload.EntryVersionNumber,
                    epu = internalPayload.EntryEpuNumber,
                    entryNumber = internalPayload.EntryNumber,
                    route = internalPayload.EntryRoute,
                    soe = internalPayload.StatusOfExportEntry,
                    ics = internalPayload.IcsCode,
                    mrn = internalPayload.MovementReference,
                    firstDefermentNumber = internalPayload.FirstDefermentNumber,
                    secondDefermentNumber = internalPayload.SecondDefermentNumber,
                    consignorEori = internalPayload.ConsignorEori,
                    consigneeEori = internalPayload.ConsigneeEori,
                    jobReference = internalPayload.JobReference,
                    traderReference = internalPayload.TraderReference
                };

                // Dates and totals are assigned together with their Specified flag. When the
                // nullable source is empty, both are left at their defaults, so an absent date is
                // not read as a real one.
                if (internalPayload.EntryDateTime.HasValue)
                {
                    declarationArrivedNotification.entryDateTimeSpecified = true;
                    declarationArrivedNotification.entryDateTime = internalPayload.EntryDateTime.Value;
                }

                if (internalPayload.AcceptanceDateTime.HasValue)
                {
                    declarationArrivedNotification.acceptanceDateTimeSpecified = true;
                    declarationArrivedNotification.acceptanceDateTime = internalPayload.AcceptanceDateTime.Value;
                }

                if (internalPayload.TotalDuty.HasValue)
                {
                    declarationArrivedNotification.totalDutySpecified = true;
                    // Banker's rounding is the Decimal.Round default, so 7.005 becomes 7.00 and
                    // 7.015 becomes 7.02.
                    declarationArrivedNotification.totalDuty = Decimal.Round(internalPayload.TotalDuty.Value, 2);
                }

                if (internalPayload.TotalVat.HasValue)
                {
                    declarationArrivedNotification.totalVatSpecified = true;
                    declarationArrivedNotification.totalVat = Decimal.Round(internalPayload.TotalVat.Value, 2);
                }

                if (internalPayload.TotalOther.HasValue)
                {
                    declarationArrivedNotification.totalOtherSpecified = true;
                    declarationArrivedNotification.totalOther = Decimal.Round(internalPayload.TotalOther.Value, 2);
                }

                // The list always exists on the notification, even when the payload supplies no
                // references.
                declarationArrivedNotification.externalReferences = new List<declarationArrivedNotificationExternalJobReference>();
                if (internalPayload.ExternalReferences != null)
                {
                    foreach (
                        DeclarationArrivedNotificationInternalPayload.ExternalJobReference externalReference in
                            internalPayload.ExternalReferences)
                    {
                        // Code is copied as it is, and the payload's Reference becomes the
                        // description.
                        declarationArrivedNotification.externalReferences.Add(
                            new declarationArrivedNotificationExternalJobReference
                            {
                                code = externalReference.Code,
                                description = externalReference.Reference
                            });
                    }
                }

                // Each item becomes one entry carrying its commodity code and number. An item
                // whose TaxDetails is null is still added, just without tax lines.
                declarationArrivedNotification.itemRevenueAmounts = new List<declarationArrivedNotificationItem>();
                if (internalPayload.ItemRevenueAmounts != null)
                {
                    foreach (ItemRevenueAmounts itemRevenueAmount in internalPayload.ItemRevenueAmounts)
                    {
                        var declarationArrivedNotificationItem = new declarationArrivedNotificationItem
                        {
                            commodityCode = itemRevenueAmount.CommodityCode,
                            number = itemRevenueAmount.Number
                        };
                        if (itemRevenueAmount.TaxDetails != null)
                        {
                            foreach (TaxDetail taxDetailItem in itemRevenueAmount.TaxDetails)
                            {
                                var taxToAdd = new declarationArrivedNotificationItemTax();
                                decimal amount;
                                // Formatting with F2 and parsing back trims the amount to two
                                // places, so 2.999 becomes "3.00" and then 3. A failed parse
                                // leaves the amount unset while the line is still added.
                                if (Decimal.TryParse(taxDetailItem.Amount.ToString("F2"), out amount))
                                {
                                    taxToAdd.amount = amount;
                                }
                                taxToAdd.methodOfPayment = taxDetailItem.MethodOfPayment;
                                taxToAdd.type = taxDetailItem.TaxType;
                                declarationArrivedNotificationItem.taxDetails.Add(
                                    taxToAdd);
                            }
                        }
                        declarationArrivedNotification.itemRevenueAmounts.Add(
                            declarationArrivedNotificationItem);
                    }
                }

                return new XmlSerialization().SerializeObjectToXml(declarationArrivedNotification);
            }
            catch (Exception e)
            {
                // The exception is logged and then rethrown with its stack trace intact.
                Logger.Error(x => x.Message("Unexpected Exception thrown {0}", e));
                throw;
            }
        }
    }
}
