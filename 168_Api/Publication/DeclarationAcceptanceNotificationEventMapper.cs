/*
 * Turns an acceptance-notification payload into an XML string. The override parses the declaration
 * type, then copies the scalar fields into a generated notification object. It flags each optional
 * value that is present, rounds the money totals and rebuilds the external references and per-item
 * tax lines before serializing the result. If the declaration type does not parse, null is
 * returned before anything is built. An exception raised while mapping or serializing is logged
 * and rethrown, so the caller still sees the failure.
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
    public class DeclarationAcceptanceNotificationEventMapper : XmlPublicationServiceEventToApiEventMapperBase<DeclarationAcceptanceNotificationInternalPayload>
	{
	    /// <summary>
	    /// This initializer runs inside the type's static constructor, so GetCurrentMethod returns
	    /// that constructor and DeclaringType resolves to this mapper. A single logger is shared by
	    /// every instance.
	    /// </summary>
	    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		protected override string GenerateResponseContentFromXmlMessage(DeclarationAcceptanceNotificationInternalPayload internalPayload)
		{
            try
            {
                declarationAcceptanceNotificationDeclarationType declarationType;
                // Enum.TryParse is case-sensitive and also accepts numeric text, which parses even
                // when no member has that number. A null or unknown name makes the method return
                // null, so no XML is produced.
                if (!Enum.TryParse(internalPayload.DeclarationType, out declarationType)) return null;

                var declarationAcceptanceNotification = new declarationAcceptanceNotification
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

                // Each optional value-type field is paired with a Specified flag. The flag is set
                // only together with the value, so a null source leaves both the flag and the
                // field at their defaults instead of posing as a real zero.
                if (internalPayload.TotalPackages.HasValue)
                {
                    declarationAcceptanceNotification.totalPackagesSpecified = true;
                    declarationAcceptanceNotification.totalPackages = internalPayload.TotalPackages.Value;
                }

                if (internalPayload.EntryDateTime.HasValue)
                {
                    declarationAcceptanceNotification.entryDateTimeSpecified = true;
                    declarationAcceptanceNotification.entryDateTime = internalPayload.EntryDateTime.Value;
                }

                if (internalPayload.AcceptanceDateTime.HasValue)
                {
                    declarationAcceptanceNotification.acceptanceDateTimeSpecified = true;
                    declarationAcceptanceNotification.acceptanceDateTime = internalPayload.AcceptanceDateTime.Value;
                }

                if (internalPayload.TotalDuty.HasValue)
                {
                    declarationAcceptanceNotification.totalDutySpecified = true;
                    // Decimal.Round uses banker's rounding by default, so 10.125 becomes 10.12 and
                    // 10.135 becomes 10.14.
                    declarationAcceptanceNotification.totalDuty = Decimal.Round(internalPayload.TotalDuty.Value, 2);
                }

                if (internalPayload.TotalVat.HasValue)
                {
                    declarationAcceptanceNotification.totalVatSpecified = true;
                    declarationAcceptanceNotification.totalVat = Decimal.Round(internalPayload.TotalVat.Value, 2);
                }

                if (internalPayload.TotalOther.HasValue)
                {
                    declarationAcceptanceNotification.totalOtherSpecified = true;
                    declarationAcceptanceNotification.totalOther = Decimal.Round(internalPayload.TotalOther.Value, 2);
                }

                // The list is created before the source is checked, so the notification always
                // holds a collection, which may be empty. A null source list is skipped rather
                // than iterated.
                declarationAcceptanceNotification.externalReferences = new List<declarationAcceptanceNotificationExternalJobReference>();
                if (internalPayload.ExternalReferences != null)
                {
                    foreach (DeclarationAcceptanceNotificationInternalPayload.ExternalJobReference externalReference in internalPayload.ExternalReferences)
                    {
                        // The payload's Reference value goes into the description field.
                        declarationAcceptanceNotification.externalReferences.Add(new declarationAcceptanceNotificationExternalJobReference { code = externalReference.Code, description = externalReference.Reference });
                    }
                }

                declarationAcceptanceNotification.itemRevenueAmounts = new List<declarationAcceptanceNotificationItem>();
                if (internalPayload.ItemRevenueAmounts != null)
                {
                    foreach (ItemRevenueAmounts itemRevenueAmount in internalPayload.ItemRevenueAmounts)
                    {
                        var item = new declarationAcceptanceNotificationItem { commodityCode = itemRevenueAmount.CommodityCode, number = itemRevenueAmount.Number };
                        if (itemRevenueAmount.TaxDetails != null)
                        {
                            foreach (TaxDetail taxDetail in itemRevenueAmount.TaxDetails)
                            {
                                decimal amount;
                                var taxDetailItem = new declarationAcceptanceNotificationItemTax();
								// The amount is formatted to two decimals and parsed back, so
								// 3.456 becomes "3.46" and then 3.46. Both steps use the current
								// culture, so the text round-trips. If parsing fails, the amount
								// keeps its default.
								if (Decimal.TryParse(taxDetail.Amount.ToString("F2"), out amount))
								{
									taxDetailItem.amount = amount;
								}									
								taxDetailItem.methodOfPayment = taxDetail.MethodOfPayment;
								taxDetailItem.type = taxDetail.TaxType;
								// Each tax line is added, including one whose amount failed to
								// parse.
								item.taxDetails.Add(taxDetailItem);
                            }
                        }
                        declarationAcceptanceNotification.itemRevenueAmounts.Add(item);
                    }
                }

                return new XmlSerialization().SerializeObjectToXml(declarationAcceptanceNotification);
            }
            catch (Exception e)
            {
                // The lambda defers building the message until the logger runs it. The bare throw
                // rethrows the same exception with its original stack trace.
                Logger.Error(x => x.Message("Unexpected Exception thrown {0}", e));
                throw;
            }
		}
    }
}
