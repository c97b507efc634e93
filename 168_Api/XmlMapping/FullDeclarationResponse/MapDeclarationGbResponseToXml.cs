/*
 * Turns a SadResponse business object into the XML text of a declarationGbResponse, reporting
 * problems through a caller-supplied error list and returning an empty string when it cannot. The
 * public entry point checks the input, fills the header fields from the response and its
 * SadHeader, then creates one acceptance response from the first element of SadAcceptanceResponses
 * combined with the header's AcceptanceSummary. Later steps append tax lines, amendments,
 * accounting rejections, warehouse details and item details to that same acceptance object, so it
 * has to exist before they run. Most scalar fields take the AcceptanceSummary value and fall back
 * to the SadAcceptanceResponse value when the summary has none. The finished object graph is
 * serialized with XmlSerializer through an in-memory stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;
using declarationGbIdentityType = CYRETIX.Sequoia.Api.Common.Domain.declarationGbIdentityType;

namespace CYRETIX.Sequoia.Api.XmlMapping.FullDeclarationResponse
{
    /// <summary>
    /// Implements IMapBusinessObjectToXml without any fields. Every call builds and serializes its
    /// own object graph, so one instance can map any number of business objects.
    /// </summary>
    class MapDeclarationGbResponseToXml : IMapBusinessObjectToXml
    {
        /// <summary>
        /// Returns the serialized XML, or string.Empty after adding a message to errors. Only the
        /// null check, the type check and serialization report through errors. An exception raised
        /// while the object graph is being built is not caught here and reaches the caller, for
        /// example one from indexing an empty SadAcceptanceResponses list.
        /// </summary>
        public string MapBusinessObjectToXml(CYRETIXBusinessObject businessObject, List<string> errors)
        {
            // The null check runs before the type check, so a null object gets its own message
            // instead of the "not SadResponse" one.
            if (BusinessObjectFunctions.IsBusinessObjectNull(businessObject))
            {
                errors.Add("BusinessObject is null");
                return string.Empty;
            }

            // Any other business object type is rejected before any mapping is attempted.
            if (!(businessObject is SadResponse))
            {
                errors.Add("BusinessObject is not SadResponse");
                return string.Empty;                
            }

            // The is check above guarantees that this as cast yields a non-null SadResponse.
            var sadResponse = businessObject as SadResponse;
            var sadHeader = sadResponse.SadHeader;
            
                // The response type code and time come from the response itself. Identity, the
                // first-acceptance flag and external references come from its SadHeader, so
                // SadHeader and its Declaration must be present.
                var declarationGbResponse = new declarationGbResponse
                {
                    responseType = sadResponse.TypeOfResponse.Code,
                    responseTime = sadResponse.ResponseTime,
                    isFirstAcceptanceResponse = IsFirstAcceptanceResponse(sadHeader),
                    declarationIdentity = new declarationGbIdentityType
                    {
                        declarationUcr = sadHeader.DeclarationUcr,
                        declarationUcrPartNumber = sadHeader.DeclartionUcrPartNumber
                    },
                    externalReferences = GetExternalReferences(sadHeader.Declaration)
                };

            // This must run before the Add calls that follow. It creates the acceptance response
            // they all append into and attaches it to declarationGbResponse.acceptanceResponse.
            var acceptanceResponse = AddDeclarationGbAcceptanceResponse(declarationGbResponse,
                                                                        sadResponse,
                                                                        sadHeader.AcceptanceSummary);
            // Each of these steps reads only SadAcceptanceResponses[0], so any further acceptance
            // responses are not mapped. The list needs at least one element, or indexing throws.
            AddSummaryTaxLines(acceptanceResponse, sadResponse);
            AddAmendmentDetails(acceptanceResponse, sadResponse);
            AddAccountingRejections(acceptanceResponse, sadResponse);
            AddWarehouseDetails(acceptanceResponse, sadResponse.SadAcceptanceResponses[0]);
            AddItemDetals(acceptanceResponse, sadResponse.SadAcceptanceResponses[0]);

            // Serialization failures are the only exceptions here that become an error message
            // instead of propagating.
            try
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(declarationGbResponse));
                    // The writer uses its default UTF-8 encoding, and the StreamReader below reads
                    // UTF-8 by default, so the text comes back unchanged.
                    StreamWriter streamWriter = new StreamWriter(stream);
                    serializer.Serialize(streamWriter, declarationGbResponse);
                    // The writer buffers its output, so it must be flushed before rewinding.
                    // Without the flush, the reader could see an incomplete or empty document.
                    streamWriter.Flush();
                    // Rewinding to the start makes ReadToEnd return the whole document instead of
                    // nothing from the end position.
                    stream.Position = 0;

                    string result = new StreamReader(stream).ReadToEnd();
                    return result;
                }
            }
            catch (Exception)
            {
                errors.Add("Error generating response");
            }

            // Reached only after a serialization exception, because successful serialization
            // returns inside the using block.
            return string.Empty;
        }

        /// <summary>
        /// Maps each external declaration reference to its Reference string, keeping source order.
        /// An empty collection yields an empty list, never null.
        /// </summary>
        private List<string> GetExternalReferences(Declaration declaration)
        {
            return declaration.ExternalDeclarationReferences.Select(
                externalReference => externalReference.Reference).ToList();
        }

        /// <summary>
        /// Scans every response on the header in order. An ACC response sets the flag, but the
        /// first OLD response ends the scan with false. For example, [ACC] gives true and [ACC,
        /// OLD] gives false. [OLD, ACC] returns false at the first element. A list with no ACC,
        /// including an empty one, gives false. Both ResponseType values are fetched through the
        /// header's PersistenceManager for each comparison.
        /// </summary>
        private static bool IsFirstAcceptanceResponse(SadHeader sadHeader)
        {
            bool isFirstResponse = false;
            
            foreach (var response in sadHeader.SadResponses)
            {
                if (response.TypeOfResponse == ResponseType.ACC(sadHeader.PersistenceManager))
                {
                    isFirstResponse = true;
                }
                else if (response.TypeOfResponse == ResponseType.OLD(sadHeader.PersistenceManager))
                {
                    return false;
                }
            }

            return isFirstResponse;
        }


        /// <summary>
        /// Hands the first acceptance response to MapItemDetailsToXml, which fills the item part of
        /// detail.
        /// </summary>
        private void AddItemDetals(declarationGbAcceptanceResponse detail, SadAcceptanceResponse sadAcceptanceResponse)
        {
            MapItemDetailsToXml.MapItemsToXml(detail, sadAcceptanceResponse);
        }

        /// <summary>
        /// Hands the first acceptance response to MapWarehouseDetailsToXml, which fills the
        /// warehouse part of detail.
        /// </summary>
        private void AddWarehouseDetails(declarationGbAcceptanceResponse detail, SadAcceptanceResponse sadAcceptanceResponse)
        {
            MapWarehouseDetailsToXml.MapWarehouseToXml(detail, sadAcceptanceResponse);
        }

        /// <summary>
        /// Appends one mapped rejection per accounting rejection of the first acceptance response,
        /// in source order. Add is called directly on detail.accountingRejections, so that
        /// collection must already exist.
        /// </summary>
        private void AddAccountingRejections(declarationGbAcceptanceResponse detail, SadResponse sadResponse)
        {
            foreach (var accountingRejection in sadResponse.SadAcceptanceResponses[0].AccountingRejections)
                detail.accountingRejections.Add(MapAccountingRejectionToXml.MapRejectionToXml(accountingRejection));
        }

        /// <summary>
        /// Appends one mapped header amendment per amendment response of the first acceptance
        /// response, in source order, into the existing amendments collection.
        /// </summary>
        private void AddAmendmentDetails(declarationGbAcceptanceResponse detail, SadResponse sadResponse)
        {
            foreach (var amendmentResponse in sadResponse.SadAcceptanceResponses[0].AmendmentResponses)
                detail.amendments.Add(MapAmendmentToXml.MapHeaderAmendments(amendmentResponse));
        }

        /// <summary>
        /// Appends one mapped tax detail per tax line of the first acceptance response, in source
        /// order, into the existing summaryTaxDetails collection.
        /// </summary>
        private static void AddSummaryTaxLines(declarationGbAcceptanceResponse detail, SadResponse sadResponse)
        {
            foreach (var taxLine in sadResponse.SadAcceptanceResponses[0].TaxlineResponses)
                detail.summaryTaxDetails.Add(MapTaxDetailsToXml.MapTaxlineResonseToXml(taxLine));
        }

        /// <summary>
        /// Builds the acceptance response from the first SadAcceptanceResponse and the header's
        /// summary, then adds it to response.acceptanceResponse. It returns that same instance, so
        /// the caller can keep filling it after it is attached.
        /// </summary>
        private static declarationGbAcceptanceResponse AddDeclarationGbAcceptanceResponse(
            declarationGbResponse response, SadResponse sadResponse, AcceptanceSummary acceptanceSummary)
        {
            var declarationGbAcceptanceResponse =
                GetDeclarationGbAcceptanceResponse(sadResponse.SadAcceptanceResponses[0], acceptanceSummary);
            
            response.acceptanceResponse.Add(declarationGbAcceptanceResponse);
            return declarationGbAcceptanceResponse;
        }

        /// <summary>
        /// Fills a new acceptance response in a fixed sequence: report type, ICS, response
        /// currency, entry values, MRN, financial totals, value build-up and the remaining fields.
        /// Each optional source is checked before it is read. When a source is missing, the target
        /// member keeps its default value instead of receiving an empty one.
        /// </summary>
        private static declarationGbAcceptanceResponse GetDeclarationGbAcceptanceResponse(SadAcceptanceResponse sadAcceptanceResponse, AcceptanceSummary acceptanceSummary)
        {
            var response = new declarationGbAcceptanceResponse();

            if (!BusinessObjectFunctions.IsBusinessObjectNull(sadAcceptanceResponse.ReportType))
            {
                response.reportType = sadAcceptanceResponse.ReportType.Code;
            }

            // ICS uses the summary's IcsCode, trimmed. The response's own Ics, untrimmed, is used
            // only when that result is null or empty. For example, a summary code of spaces trims
            // to an empty string, so the fallback applies.
            if(!BusinessObjectFunctions.IsBusinessObjectNull(acceptanceSummary.IcsCode))
                response.ICS = acceptanceSummary.IcsCode.Code.Trim();            
            if (string.IsNullOrEmpty(response.ICS) && !string.IsNullOrEmpty(sadAcceptanceResponse.Ics))
                response.ICS = sadAcceptanceResponse.Ics;
            
            // The currency code is copied as it stands, with no trimming, unlike most codes in
            // this method.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(sadAcceptanceResponse.ResponseCurrency))
            {
                response.responseCurrency = new currency {currencyCode = sadAcceptanceResponse.ResponseCurrency.Code};
            }

            SetEntryValues(sadAcceptanceResponse, response, acceptanceSummary);

            // MRN is set only when it is non-empty, so an empty source never overwrites the
            // default.
            if (!string.IsNullOrEmpty(sadAcceptanceResponse.Mrn))
            {
                response.movementReferenceNumber = sadAcceptanceResponse.Mrn;
            }

            SetFinancialDetails(sadAcceptanceResponse, response);

            SetValueBuildupDetails(sadAcceptanceResponse, response);

            SetOtherValues(sadAcceptanceResponse, response);

            return response;
        }

        /// <summary>
        /// Every value here except previousEntryRoute, latestPresentationTime, goodsLocationCode
        /// and acceptanceEpuNumber is resolved by a helper. Each helper checks the
        /// AcceptanceSummary first and the SadAcceptanceResponse second.
        /// </summary>
        private static void SetEntryValues(SadAcceptanceResponse sadAcceptanceResponse,
                                           declarationGbAcceptanceResponse detail, AcceptanceSummary acceptanceSummary)
        {
            // entryRoute, and statusOfExportEntry below, are always assigned, even as an empty
            // string when neither source has a value.
            detail.entryRoute = GetEntryRoute(sadAcceptanceResponse, acceptanceSummary);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(sadAcceptanceResponse.PreviousEntryRoute))
            {
                detail.previousEntryRoute = sadAcceptanceResponse.PreviousEntryRoute.Code.Trim();
            }

            detail.statusOfExportEntry = GetStatusOfExportEntry(sadAcceptanceResponse, acceptanceSummary);

            DateTime? entryTime = GetEntryTime(sadAcceptanceResponse, acceptanceSummary);
            // Nullable times are copied together with their Specified flag. XmlSerializer writes a
            // value-type member only when its matching Specified field is true, so leaving the
            // flag false omits the time from the XML.
            if (entryTime != null)
            {
                detail.entryTime = entryTime.Value;
                detail.entryTimeSpecified = true;
            }

            if (sadAcceptanceResponse.LatestPresentationTime != null)
            {
                detail.latestPresentationTime = sadAcceptanceResponse.LatestPresentationTime.Value;
                detail.latestPresentationTimeSpecified = true;
            }
            DateTime? acceptanceTime = GetAcceptanceTime(sadAcceptanceResponse, acceptanceSummary);
            if (acceptanceTime != null)
            {
                detail.acceptanceTime = acceptanceTime.Value;
                detail.acceptanceTimeSpecified = true;
            }

            if (!string.IsNullOrEmpty(sadAcceptanceResponse.GoodsLocationCode))
            {
                detail.goodsLocationCode = sadAcceptanceResponse.GoodsLocationCode.Trim();
            }

            // Keeps only the first three characters; the length test keeps Substring(0, 3) from
            // throwing. For example, "12345" gives "123", while a value of two characters or fewer
            // is ignored and the member stays unset.
            if (!string.IsNullOrEmpty(sadAcceptanceResponse.AcceptanceEpuNumber) && sadAcceptanceResponse.AcceptanceEpuNumber.Length > 2)
            {
                detail.acceptanceEpuNumber = sadAcceptanceResponse.AcceptanceEpuNumber.Substring(0, 3);
            }

            // These three always assign a value, which is string.Empty when neither source has
            // one.
            detail.entryEpuNumber = GetEntryEpuNumber(sadAcceptanceResponse, acceptanceSummary);
            detail.entryNumber = GetEntryNumber(sadAcceptanceResponse, acceptanceSummary);
            detail.entryVersionNumber = GetEntryVersionNumber(sadAcceptanceResponse, acceptanceSummary);
        }


        /// <summary>
        /// Looks up the EntryRoute entity whose ID equals acceptanceSummary.EntryRouteID through
        /// the summary's PersistenceManager and uses its trimmed Code. If no entity comes back, or
        /// its code trims to empty, the response's own EntryRoute code is used instead. With
        /// neither, the result is string.Empty.
        /// </summary>
        private static string GetEntryRoute(SadAcceptanceResponse sadAcceptanceResponse, AcceptanceSummary acceptanceSummary)
        {
            string entryRoute = string.Empty;

            var route = acceptanceSummary.PersistenceManager.GetEntity<EntryRoute>(
                new FensaFen.Persistence.Rdb.RdbQuery(typeof(EntryRoute), EntryRouteDataRow.EntryRouteIDEntityColumn,
                                                       FensaFen.Persistence.EntityQueryOp.EQ,
                                                       acceptanceSummary.EntryRouteID));

            if (!BusinessObjectFunctions.IsBusinessObjectNull(route))
            {
                entryRoute = route.Code.Trim();
            }

            if (!string.IsNullOrEmpty(entryRoute))
            {
                return entryRoute;
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(sadAcceptanceResponse.EntryRoute))
            {
                entryRoute = sadAcceptanceResponse.EntryRoute.Code.Trim();
            }

            return entryRoute;
        }

        /// <summary>
        /// Follows the same summary-first rule as GetEntryRoute, but reads the summary's
        /// StatusOfExportEntry directly instead of querying for it. Both candidate codes are
        /// trimmed.
        /// </summary>
        private static string GetStatusOfExportEntry(SadAcceptanceResponse sadAcceptanceResponse, AcceptanceSummary acceptanceSummary)
        {
            string statusOfExportEntry = string.Empty;

            if (!BusinessObjectFunctions.IsBusinessObjectNull(acceptanceSummary.StatusOfExportEntry))
            {
                statusOfExportEntry = acceptanceSummary.StatusOfExportEntry.Code.Trim();
            }

            if (!string.IsNullOrEmpty(statusOfExportEntry))
            {
                return statusOfExportEntry;
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(sadAcceptanceResponse.StatusOfExportEntry))
            {
                statusOfExportEntry = sadAcceptanceResponse.StatusOfExportEntry.Code.Trim();
            }

            return statusOfExportEntry;
        }


        /// <summary>
        /// Returns the summary's EntryTime when it is set, otherwise the response's EntryTime,
        /// otherwise null. A null result makes SetEntryValues leave entryTime unspecified.
        /// </summary>
        private static DateTime? GetEntryTime(SadAcceptanceResponse sadAcceptanceResponse, AcceptanceSummary acceptanceSummary)
        {
            DateTime? entryTime = null;

            if (acceptanceSummary.EntryTime != null)
            {
                entryTime = acceptanceSummary.EntryTime;
            }

            if (entryTime != null)
            {
                return entryTime;
            }

            if (sadAcceptanceResponse.EntryTime != null)
            {
                entryTime = sadAcceptanceResponse.EntryTime.Value;
            }

            return entryTime;
        }


        /// <summary>
        /// Uses the same order as GetEntryTime: the summary's AcceptanceTime, then the response's,
        /// then null.
        /// </summary>
        private static DateTime? GetAcceptanceTime(SadAcceptanceResponse sadAcceptanceResponse, AcceptanceSummary acceptanceSummary)
        {
            DateTime? acceptanceTime = null;

            if (acceptanceSummary.AcceptanceTime != null)
            {
                acceptanceTime = acceptanceSummary.AcceptanceTime;
            }

            if (acceptanceTime != null)
            {
                return acceptanceTime;
            }

            if (sadAcceptanceResponse.AcceptanceTime != null)
            {
                acceptanceTime = sadAcceptanceResponse.AcceptanceTime.Value;
            }

            return acceptanceTime;
        }

        /// <summary>
        /// Applies the three-character truncation to both sources. For example, a summary value of
        /// "1" is too short and gives nothing, so a response value of "4567" yields "456". If both
        /// are too short or empty, the result is string.Empty.
        /// </summary>
        private static string GetEntryEpuNumber(SadAcceptanceResponse sadAcceptanceResponse, AcceptanceSummary acceptanceSummary)
        {
            string epuNumber = string.Empty;

            if (!string.IsNullOrEmpty(acceptanceSummary.EntryEpuNumber) && acceptanceSummary.EntryEpuNumber.Length > 2)
            {                
                epuNumber = acceptanceSummary.EntryEpuNumber.Substring(0, 3);
            }

            if (!string.IsNullOrEmpty(epuNumber))
            {
                return epuNumber;
            }

            if (!string.IsNullOrEmpty(sadAcceptanceResponse.EntryEpuNumber) && sadAcceptanceResponse.EntryEpuNumber.Length > 2)
            {
                epuNumber = sadAcceptanceResponse.EntryEpuNumber.Substring(0, 3);
            }

            return epuNumber;
        }


        /// <summary>
        /// The summary value is returned as it stands, while the fallback from the response is
        /// trimmed. A summary value of only spaces counts as present, because the test is only for
        /// null or empty.
        /// </summary>
        private static string GetEntryNumber(SadAcceptanceResponse sadAcceptanceResponse, AcceptanceSummary acceptanceSummary)
        {
            string entryNumber = string.Empty;
            if (!string.IsNullOrEmpty(acceptanceSummary.EntryNumber))
            {
                entryNumber = acceptanceSummary.EntryNumber;
            }

            if (!string.IsNullOrEmpty(entryNumber))
            {
                return entryNumber;
            }

            if (!string.IsNullOrEmpty(sadAcceptanceResponse.EntryNumber))
            {
                entryNumber = sadAcceptanceResponse.EntryNumber.Trim();
            }

            return entryNumber;
        }

        /// <summary>
        /// Follows the same pattern as GetEntryNumber: the summary value is untrimmed and wins when
        /// non-empty, and the response value is trimmed as the fallback.
        /// </summary>
        private static string GetEntryVersionNumber(SadAcceptanceResponse sadAcceptanceResponse, AcceptanceSummary acceptanceSummary)
        {
            string entryVersionNumber = string.Empty;

            if (!string.IsNullOrEmpty(acceptanceSummary.EntryVersionNumber))
            {
                entryVersionNumber = acceptanceSummary.EntryVersionNumber;
            }

            if (!string.IsNullOrEmpty(entryVersionNumber))
            {
                return entryVersionNumber;
            }

            if (!string.IsNullOrEmpty(sadAcceptanceResponse.EntryVersionNumber))
            {
                entryVersionNumber = sadAcceptanceResponse.EntryVersionNumber.Trim();
            }

            return entryVersionNumber;
        }



        /// <summary>
        /// Each source value is copied only when present. Currency objects wrap the source Code,
        /// and money amounts are cast to double inside a new monetaryType. Exchange rates are cast
        /// to float and flagged Specified, so they carry float precision. For example, a rate of
        /// 1.123456789 is written as roughly 1.123457.
        /// </summary>
        private static void SetFinancialDetails(SadAcceptanceResponse sadAcceptanceResponse, declarationGbAcceptanceResponse detail)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(sadAcceptanceResponse.InvoiceCurrency))
            {
                detail.invoiceCurrency = new currency {currencyCode = sadAcceptanceResponse.InvoiceCurrency.Code};
            }
            if (sadAcceptanceResponse.InvoiceTotal != null)
            {
                detail.invoiceTotal = new monetaryType {value = (double) sadAcceptanceResponse.InvoiceTotal.Value};
            }
            if (sadAcceptanceResponse.InvoiceExchangeRate != null)
            {
                detail.invoiceExchangeRate = (float) sadAcceptanceResponse.InvoiceExchangeRate.Value;
                detail.invoiceExchangeRateSpecified = true;
            }
            if (sadAcceptanceResponse.DeclarationExchangeRate != null)
            {
                detail.declarationExchangeRate = (float) sadAcceptanceResponse.DeclarationExchangeRate.Value;
                detail.declarationExchangeRateSpecified = true;
            }
            if (!BusinessObjectFunctions.IsBusinessObjectNull(sadAcceptanceResponse.DeclarationCurrency))
            {
                detail.declarationCurrency = new currency {currencyCode = sadAcceptanceResponse.DeclarationCurrency.Code};
            }
            if (sadAcceptanceResponse.CustomsValueForDuty != null)
            {
                detail.customsValueForDuty = new monetaryType
                                                 {
                                                     value = (double) sadAcceptanceResponse.CustomsValueForDuty.Value
                                                 };
            }
            if (sadAcceptanceResponse.CustomsDutyPayable != null)
            {
                detail.customsDutyPayable = new monetaryType
                                                {
                                                    value = (double) sadAcceptanceResponse.CustomsDutyPayable.Value
                                                };
            }
            if (sadAcceptanceResponse.VatValueForDuty != null)
            {
                detail.vatValueForDuty = new monetaryType
                                             {
                                                 value = (double) sadAcceptanceResponse.VatValueForDuty.Value
                                             };
            }
            if (sadAcceptanceResponse.VatPayable != null)
            {
                detail.vatPayable = new monetaryType
                                        {
                                            value = (double) sadAcceptanceResponse.VatPayable.Value
                                        };
            }
            if (sadAcceptanceResponse.DeferedRevenue != null)
            {
                detail.deferedRevenue = new monetaryType
                                            {
                                                value = (double) sadAcceptanceResponse.DeferedRevenue.Value
                                            };
            }
            if (sadAcceptanceResponse.ImmediateRevenue != null)
            {
                detail.immediateRevenue = new monetaryType
                                              {
                                                  value = (double) sadAcceptanceResponse.ImmediateRevenue.Value
                                              };
            }
            if (sadAcceptanceResponse.RevenuePayable != null)
            {
                detail.revenuePayable = new monetaryType
                                            {
                                                value = (double) sadAcceptanceResponse.RevenuePayable.Value
                                            };
            }
        }

        /// <summary>
        /// Runs the five charge groups. Each one writes its own distinct members of detail, so
        /// their order does not affect the result.
        /// </summary>
        private static void SetValueBuildupDetails(SadAcceptanceResponse sadAcceptanceResponse, declarationGbAcceptanceResponse detail)
        {
            SetFreightCharges(sadAcceptanceResponse, detail);
            SetInvoiceDiscount(sadAcceptanceResponse, detail);
            SetInsurance(sadAcceptanceResponse, detail);
            SetOtherCharges(sadAcceptanceResponse, detail);
            SetVatAdjustment(sadAcceptanceResponse, detail);
        }

        /// <summary>
        /// Alongside the freight group this also sets airTransportCost, with its own presence
        /// check. Currency, amount and exchange rate are each checked independently, so a charge
        /// can be written without its currency or rate.
        /// </summary>
        private static void SetFreightCharges(SadAcceptanceResponse sadAcceptanceResponse, declarationGbAcceptanceResponse detail)
        {
            if (sadAcceptanceResponse.AirTransportCost != null)
            {
                detail.airTransportCost = new monetaryType
                                              {
                                                  value = (double) sadAcceptanceResponse.AirTransportCost.Value
                                              };
            }
            if (!BusinessObjectFunctions.IsBusinessObjectNull(sadAcceptanceResponse.FreightChargeCurrency))
            {
                detail.freightChargeCurrency = new currency
                                                   {
                                                       currencyCode = sadAcceptanceResponse.FreightChargeCurrency.Code
                                                   };
            }
            if (sadAcceptanceResponse.FreightCharge != null)
            {
                detail.freightCharge = new monetaryType
                                           {
                                               value = (double) sadAcceptanceResponse.FreightCharge.Value
                                           };
            }
            if (sadAcceptanceResponse.FreightChargeExchangeRate != null)
            {
                detail.freightChargeExchangeRate = (float) sadAcceptanceResponse.FreightChargeExchangeRate.Value;
                detail.freightChargeExchangeRateSpecified = true;
            }
        }

        /// <summary>
        /// Uses the same independent currency, amount and exchange-rate checks as
        /// SetFreightCharges, here for the invoice discount.
        /// </summary>
        private static void SetInvoiceDiscount(SadAcceptanceResponse sadAcceptanceResponse, declarationGbAcceptanceResponse detail)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(sadAcceptanceResponse.InvoiceDiscountCurrency))
            {
                detail.invoiceDiscountCurrency = new currency
                                                     {
                                                         currencyCode =
                                                             sadAcceptanceResponse.InvoiceDiscountCurrency.Code
                                                     };
            }
            if (sadAcceptanceResponse.InvoiceDiscount != null)
            {
                detail.invoiceDiscount = new monetaryType
                                             {
                                                 value = (double) sadAcceptanceResponse.InvoiceDiscount.Value
                                             };
            }
            if (sadAcceptanceResponse.InvoiceDiscountExchangeRate != null)
            {
                detail.invoiceDiscountExchangeRate =
                    (float) sadAcceptanceResponse.InvoiceDiscountExchangeRate.Value;
                detail.invoiceDiscountExchangeRateSpecified = true;
            }
        }

        /// <summary>
        /// Uses the same independent currency, amount and exchange-rate checks as
        /// SetFreightCharges, here for insurance.
        /// </summary>
        private static void SetInsurance(SadAcceptanceResponse sadAcceptanceResponse, declarationGbAcceptanceResponse detail)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(sadAcceptanceResponse.InsuranceCurrency))
            {
                detail.insuranceCurrency = new currency
                                               {
                                                   currencyCode = sadAcceptanceResponse.InsuranceCurrency.Code
                                               };
            }
            if (sadAcceptanceResponse.Insurance != null)
            {
                detail.insurance = new monetaryType
                                       {
                                           value = (double) sadAcceptanceResponse.Insurance.Value
                                       };
            }
            if (sadAcceptanceResponse.InsuranceExchangeRate != null)
            {
                detail.insuranceExchangeRate =
                    (float) sadAcceptanceResponse.InsuranceExchangeRate.Value;
                detail.insuranceExchangeRateSpecified = true;
            }
        }

        /// <summary>
        /// Uses the same independent currency, amount and exchange-rate checks as
        /// SetFreightCharges, here for other charges.
        /// </summary>
        private static void SetOtherCharges(SadAcceptanceResponse sadAcceptanceResponse, declarationGbAcceptanceResponse detail)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(sadAcceptanceResponse.OtherChargesCurrency))
            {
                detail.otherChargesCurrency = new currency
                                                  {
                                                      currencyCode = sadAcceptanceResponse.OtherChargesCurrency.Code
                                                  };
            }
            if (sadAcceptanceResponse.OtherCharges != null)
            {
                detail.otherCharges = new monetaryType
                                          {
                                              value = (double) sadAcceptanceResponse.OtherCharges.Value
                                          };
            }
            if (sadAcceptanceResponse.OtherChargesExchangeRate != null)
            {
                detail.otherChargesExchangeRate =
                    (float) sadAcceptanceResponse.OtherChargesExchangeRate.Value;
                detail.otherChargesExchangeRateSpecified = true;
            }
        }

        /// <summary>
        /// Uses the same independent currency, amount and exchange-rate checks as
        /// SetFreightCharges, here for the VAT adjustment.
        /// </summary>
        private static void SetVatAdjustment(SadAcceptanceResponse sadAcceptanceResponse, declarationGbAcceptanceResponse detail)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(sadAcceptanceResponse.VatAdjustmentCurrency))
            {
                detail.vatAdjustmentCurrency = new currency
                                                   {
                                                       currencyCode = sadAcceptanceResponse.VatAdjustmentCurrency.Code
                                                   };
            }
            if (sadAcceptanceResponse.VatAdjustment != null)
            {
                detail.vatAdjustment = new monetaryType
                                           {
                                               value = (double) sadAcceptanceResponse.VatAdjustment.Value
                                           };
            }
            if (sadAcceptanceResponse.VatAdjustmentExchangeRate != null)
            {
                detail.vatAdjustmentExchangeRate =
                    (float) sadAcceptanceResponse.VatAdjustmentExchangeRate.Value;
                detail.vatAdjustmentExchangeRateSpecified = true;
            }
        }

        /// <summary>
        /// Reference and text fields are copied without any check, so a null source value leaves
        /// the target null. Only the three nullable times are guarded, and each gets its Specified
        /// flag so it appears in the XML only when present.
        /// </summary>
        private static void SetOtherValues(SadAcceptanceResponse x, declarationGbAcceptanceResponse detail)
        {
            detail.inventorySystemIdentity = x.InventorySystemIdentity;                            
            detail.submittingTurn = x.SubmittingTurn;
            detail.declarantTraderIdentity = x.DeclarantTradersIndentity;
            if (x.ProgressPermissionTime != null)
            {
                detail.progressPermissionTime = x.ProgressPermissionTime.Value;
                detail.progressPermissionTimeSpecified = true;
            }
            detail.reason = x.Reason;
            detail.goodsLocationEpuNumber = x.GoodsLocationEpuNumber;
            detail.entryType = x.EntryType;
            detail.entryIdentifier = x.EntryIdentifier;
            detail.movementReference = x.MovementReference;
            detail.userReference = x.UserReference;
            detail.inventoryConsignmentReference = x.InventoryConsignmentRef;
            if (x.ArrivalTime != null)
            {
                detail.arrivalTime = x.ArrivalTime.Value;
                detail.arrivalTimeSpecified = true;
            }
            if (x.DepartureTime != null)
            {
                detail.departureTime = x.DepartureTime.Value;
                detail.departureTimeSpecified = true;
            }
        }
    }
}
