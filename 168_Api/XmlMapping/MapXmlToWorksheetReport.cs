/*
 * Answers a worksheet report request given as XML. It reads the worksheet reference from the
 * request, asks the worksheet service over the named TCP endpoint for that worksheet's report
 * rows, and turns each returned row DTO into one XML report row. Each row is filled by a chain of
 * private setters split into declaration-level and worksheet-level groups, each writing its own
 * fields on the row being built. Nullable numbers and dates are copied only when present, with the
 * matching Specified flag set, while strings are copied as they are. The finished report is
 * serialised back to an XML string.
 */
using System;
using System.Runtime.CompilerServices;
using CYRETIX.Common;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Server.Client.WorksheetService;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToWorksheetReport
    {
        /// <summary>
        /// The reference is read three times from the deserialised identifier: once for the service
        /// request, once for the report header and once per row. As a result, every row carries the
        /// same reference as the header.
        /// </summary>
        internal static string MapXmlToWorksheetReportData(string xml)
        {
            // The XML must deserialise to a worksheetIdentifier with a WorksheetIdentity; a
            // missing identity makes the following property reads throw.
            var worksheetIdentifier = Utilities.DeserializeFromXml<worksheetIdentifier>(xml);

            // A new client is created on each call, using the endpoint configuration named
            // endPointWorksheetServiceNetTcp.
            var worksheetServiceClient = new WorksheetServiceClient("endPointWorksheetServiceNetTcp");
            var response = worksheetServiceClient.GetWorksheetReportData(new GetWorksheetRequest()
                                                                             {
                                                                                 WorksheetReference = worksheetIdentifier.WorksheetIdentity.WorksheetReference
                                                                             });

            // The header carries only the reference. Its rows are appended below in the order the
            // service returned them.
            var worksheetReport = new worksheetReport()
                                      {
                                          worksheetRefence = new worksheetIdentityType()
                                                                 {
                                                                     WorksheetReference = worksheetIdentifier.WorksheetIdentity.WorksheetReference
                                                                 }
                                      };

            // An empty row set yields a report with the header and no rows. Adding relies on
            // WorksheetReportRows already being a collection on a new worksheetReport.
            foreach (var row in response.WorksheetReportdataRows)
            {
                // Each row gets its own worksheetIdentityType instance instead of sharing the
                // header's, so the rows and the header are separate objects in the serialised
                // tree.
                var wsReportData = new worksheetReportData()
                {
                    worksheetRefence = new worksheetIdentityType()
                    {
                        WorksheetReference = worksheetIdentifier.WorksheetIdentity.WorksheetReference
                    }
                };
                
                SetWorksheetReportDataValuesFromDto(wsReportData, row);
                
                worksheetReport.WorksheetReportRows.Add(wsReportData);
            }
            // The result is the XML text of the whole report: the header plus one row per DTO.
            return Utilities.SerializeObjectToXml(worksheetReport);
        }

        /// <summary>
        /// Declaration details are set first, then worksheet details. Because the two groups touch
        /// different fields, swapping them would give the same row.
        /// </summary>
        private static void SetWorksheetReportDataValuesFromDto(worksheetReportData wsReportData,
                                                      WorksheetReportDataDto rowDto)
        {
            SetDeclarationSpecificDetails(wsReportData, rowDto);
            SetWorksheetSpecificDetails(wsReportData, rowDto);
        }

        /// <summary>
        /// Each setter here covers one topic of the declaration, such as parties, transport, entry
        /// or money. None of them reads the row being built, so each depends only on the DTO.
        /// </summary>
        private static void SetDeclarationSpecificDetails(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            SetDeclarationDetails(wsReportData, rowDto);
            SetConsigneeValues(wsReportData, rowDto);
            SetConsignorValues(wsReportData, rowDto);
            SetTransportValues(wsReportData, rowDto);
            SetAiStatementValues(wsReportData, rowDto);
            SetItemValues(wsReportData, rowDto);
            SetEntryValues(wsReportData, rowDto);
            SetMonetaryValues(wsReportData, rowDto);
        }

        /// <summary>
        /// Fields belonging to the worksheet itself: inco terms, line numbering, order, product and
        /// SKU, plus an optional quantity.
        /// </summary>
        private static void SetWorksheetSpecificDetails(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            SetIncoValues(wsReportData, rowDto);
            SetLineValues(wsReportData, rowDto);
            wsReportData.orderNumber = rowDto.OrderNumber;
            wsReportData.productCode = rowDto.ProductCode;
            wsReportData.sku = rowDto.Sku;
            // Quantity is written only when the DTO has one; a missing quantity leaves
            // quantitySpecified false, so no quantity element is produced.
            if (rowDto.Quantity.HasValue)
            {
                wsReportData.quantity = rowDto.Quantity.Value;
                wsReportData.quantitySpecified = true;
            }
        }

        /// <summary>
        /// Several names change on the way: Description becomes goodsDescription, TraderRef becomes
        /// traderReference, Type becomes declarationType and Warehouse becomes warehouseIdentity.
        /// </summary>
        private static void SetDeclarationDetails(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            wsReportData.loadingAirport = rowDto.LoadingAirport;
            wsReportData.commodityCode = rowDto.CommodityCode;
            wsReportData.cpcCode = rowDto.CpcCode;
            wsReportData.declarationUniqueConsignmentReference = rowDto.DeclarationUniqueConsignmentReference;
            wsReportData.goodsDescription = rowDto.Description;
            wsReportData.destinationCountry = rowDto.DestinationCountry;
            wsReportData.dispatchCountry = rowDto.DispatchCountry;
            wsReportData.firstDefermentNumber = rowDto.FirstDefermentNumber;
            wsReportData.freightApportionment = rowDto.FreightApportionment;
            // Licence value, net mass, statistical value and supplementary units each follow the
            // present-then-flag pattern. For example, a NetMass of 120.5 sets netMass to 120.5 and
            // netMassSpecified to true, while a null NetMass leaves both at their defaults.
            if (rowDto.LicenceValue.HasValue)
            {
                wsReportData.licenceValue = rowDto.LicenceValue.Value;
                wsReportData.licenceValueSpecified = true;
            }
            if (rowDto.NetMass.HasValue)
            {
                wsReportData.netMass = rowDto.NetMass.Value;
                wsReportData.netMassSpecified = true;
            }
            wsReportData.officeOfExit = rowDto.OfficeOfExit;
            wsReportData.originCountry = rowDto.OriginCountry;
            wsReportData.preference = rowDto.Preference;
            wsReportData.quota = rowDto.Quota;
            wsReportData.representation = rowDto.Representation;
            wsReportData.secondDefermentNumber = rowDto.SecondDefermentNumber;
            if (rowDto.StatValue.HasValue)
            {
                wsReportData.statisticalValue = rowDto.StatValue.Value;
                wsReportData.statisticalValueSpecified = true;
            }
            if (rowDto.SupplUnits.HasValue)
            {
                wsReportData.supplementaryUnits = rowDto.SupplUnits.Value;
                wsReportData.supplementaryUnitsSpecified = true;
            }
            wsReportData.traderReference = rowDto.TraderRef;
            wsReportData.declarationType = rowDto.Type;
            wsReportData.unDangerousGoods = rowDto.UnDangerousGoods;
            wsReportData.warehouseIdentity = rowDto.Warehouse;
        }

        /// <summary>
        /// Reached only through SetMonetaryValues. Each nullable unit price, value and VAT figure
        /// is copied, with its Specified flag, when present.
        /// </summary>
        private static void SetUnitPriceAndVatValues(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            if (rowDto.UnitPrice.HasValue)
            {
                wsReportData.unitPrice = rowDto.UnitPrice.Value;
                wsReportData.unitPriceSpecified = true;
            }
            if (rowDto.Value.HasValue)
            {
                wsReportData.value = rowDto.Value.Value;
                wsReportData.valueSpecified = true;
            }
            if (rowDto.ValueForVat.HasValue)
            {
                wsReportData.valueForVat = rowDto.ValueForVat.Value;
                wsReportData.valueForVatSpecified = true;
            }
            if (rowDto.Vat.HasValue)
            {
                wsReportData.vat = rowDto.Vat.Value;
                wsReportData.vatSpecified = true;
            }
            if (rowDto.VatAdjustmentAmount.HasValue)
            {
                wsReportData.vatAdjustmentAmount = rowDto.VatAdjustmentAmount.Value;
                wsReportData.vatAdjustmentAmountSpecified = true;
            }
            // The adjustment currency is copied even when the adjustment amount is absent, so a
            // currency can appear without an amount.
            wsReportData.vatAdjustmentCurrency = rowDto.VatAdjustmentCurrency;
            if (rowDto.VatAdjustmentExchangeRate.HasValue)
            {
                wsReportData.vatAdjustmentExchangeRate = rowDto.VatAdjustmentExchangeRate.Value;
                wsReportData.vatAdjustmentExchangeRateSpecified = true;
            }
            if (rowDto.VatPaid.HasValue)
            {
                wsReportData.vatPaid = rowDto.VatPaid.Value;
                wsReportData.vatPaidSpecified = true;
            }
            if (rowDto.VatRate.HasValue)
            {
                wsReportData.vatRate = rowDto.VatRate.Value;
                wsReportData.vatRateSpecified = true;
            }
        }

        /// <summary>
        /// Transport fields are copied as they are, including nulls.
        /// </summary>
        private static void SetTransportValues(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            wsReportData.transportCountry = rowDto.TransportCountry;
            wsReportData.transportIdentification = rowDto.TransportIdentification;
            wsReportData.transportMode = rowDto.TransportMode;
        }

        /// <summary>
        /// The other-revenue amount, exchange rate, revenue and paid figures are each optional. The
        /// other currency, like every currency field here, is always copied.
        /// </summary>
        private static void SetOtherRevenueValues(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            if (rowDto.OtherAmount.HasValue)
            {
                wsReportData.otherAmount = rowDto.OtherAmount.Value;
                wsReportData.otherAmountSpecified = true;
            }
            wsReportData.otherCurrency = rowDto.OtherCurrency;
            if (rowDto.OtherExchangeRate.HasValue)
            {
                wsReportData.otherExchangeRate = rowDto.OtherExchangeRate.Value;
                wsReportData.otherExchangeRateSpecified = true;
            }
            if (rowDto.OtherRevenue.HasValue)
            {
                wsReportData.otherRevenue = rowDto.OtherRevenue.Value;
                wsReportData.otherRevenueSpecified = true;
            }
            if (rowDto.OtherRevenuePaid.HasValue)
            {
                wsReportData.otherRevenuePaid = rowDto.OtherRevenuePaid.Value;
                wsReportData.otherRevenuePaidSpecified = true;
            }
        }

        /// <summary>
        /// The line number is marked as specified unconditionally, so it is always written, even
        /// when the DTO holds its type's default. The line order number is a plain copy.
        /// </summary>
        private static void SetLineValues(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            wsReportData.lineNumber = rowDto.LineNumber;
            wsReportData.lineNumberSpecified = true;
            wsReportData.lineOrderNumber = rowDto.LineOrderNumber;
        }

        /// <summary>
        /// The item number is always written in the same way; the item price is written only when
        /// the DTO has one.
        /// </summary>
        private static void SetItemValues(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            wsReportData.itemNumber = rowDto.ItemNumber;
            wsReportData.itemNumberSpecified = true;
            if (rowDto.ItemPrice.HasValue)
            {
                wsReportData.itemPrice = rowDto.ItemPrice.Value;
                wsReportData.itemPriceSpecified = true;
            }
        }

        /// <summary>
        /// Invoice number and currency are always copied; the amount and exchange rate are copied
        /// only when present.
        /// </summary>
        private static void SetInvoiceValues(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            if (rowDto.InvoiceAmount.HasValue)
            {
                wsReportData.invoiceAmount = rowDto.InvoiceAmount.Value;
                wsReportData.invoiceAmountSpecified = true;
            }
            wsReportData.invoiceCurrency = rowDto.InvoiceCurrency;
            if (rowDto.InvoiceExchangeRate.HasValue)
            {
                wsReportData.invoiceExchangeRate = rowDto.InvoiceExchangeRate.Value;
                wsReportData.invoiceExchangeRateSpecified = true;
            }
            wsReportData.invoiceNumber = rowDto.InvoiceNumber;
        }

        /// <summary>
        /// Insurance follows the same amount, currency and exchange-rate pattern as the other
        /// charge groups.
        /// </summary>
        private static void SetInsuranceValues(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            if (rowDto.InsuranceAmount.HasValue)
            {
                wsReportData.insuranceAmount = rowDto.InsuranceAmount.Value;
                wsReportData.insuranceAmountSpecified = true;
            }
            wsReportData.insuranceCurrency = rowDto.InsuranceCurrency;
            if (rowDto.InsuranceExchangeRate.HasValue)
            {
                wsReportData.insuranceExchangeRate = rowDto.InsuranceExchangeRate.Value;
                wsReportData.insuranceExchangeRateSpecified = true;
            }
        }

        private static void SetIncoValues(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            wsReportData.incoTerm = rowDto.IncoTerm;
            wsReportData.incoTermLocation = rowDto.IncoTermLocation;
        }

        /// <summary>
        /// Gathers every money-related group, then the three stand-alone figures: revenue paid, air
        /// transport costs and customs value. Each group writes distinct fields, so the call order
        /// does not affect the row.
        /// </summary>
        private static void SetMonetaryValues(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            SetFreightValues(wsReportData, rowDto);
            SetInsuranceValues(wsReportData, rowDto);
            SetInvoiceValues(wsReportData, rowDto);
            SetDutyValues(wsReportData, rowDto);
            SetDiscountValues(wsReportData, rowDto);
            SetOtherRevenueValues(wsReportData, rowDto);
            SetUnitPriceAndVatValues(wsReportData, rowDto);
            if (rowDto.RevenuePaid.HasValue)
            {
                wsReportData.revenuePaid = rowDto.RevenuePaid.Value;
                wsReportData.revenuePaidSpecified = true;
            }
            if (rowDto.AirTransportCosts.HasValue)
            {
                wsReportData.airTransportCosts = rowDto.AirTransportCosts.Value;
                wsReportData.airTransportCostsSpecified = true;
            }
            if (rowDto.CustomsValue.HasValue)
            {
                wsReportData.customsValue = rowDto.CustomsValue.Value;
                wsReportData.customsValueSpecified = true;
            }
        }

        /// <summary>
        /// Freight charges use the same amount, currency and rate pattern, with the currency copied
        /// regardless of the amount.
        /// </summary>
        private static void SetFreightValues(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            if (rowDto.FreightCharges.HasValue)
            {
                wsReportData.freightCharges = rowDto.FreightCharges.Value;
                wsReportData.freightChargesSpecified = true;
            }
            wsReportData.freightChargesCurrency = rowDto.FreightChargesCurrency;
            if (rowDto.FreightChargesExchangeRate.HasValue)
            {
                wsReportData.freightChargesExchangeRate = rowDto.FreightChargesExchangeRate.Value;
                wsReportData.freightChargesExchangeRateSpecified = true;
            }
        }

        /// <summary>
        /// AcceptanceDateAndTime fills acceptanceDate and DateOfEntry fills entryDate, each only
        /// when present. Epu is copied into entryEpuNumber.
        /// </summary>
        private static void SetEntryValues(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            if (rowDto.AcceptanceDateAndTime.HasValue)
            {
                wsReportData.acceptanceDate = rowDto.AcceptanceDateAndTime.Value;
                wsReportData.acceptanceDateSpecified = true;
            }
            wsReportData.entryNumber = rowDto.EntryNumber;
            wsReportData.entryRoute = rowDto.EntryRoute;
            wsReportData.entryEpuNumber = rowDto.Epu;
            if (rowDto.DateOfEntry.HasValue)
            {
                wsReportData.entryDate = rowDto.DateOfEntry.Value;
                wsReportData.entryDateSpecified = true;
            }
            wsReportData.movementReferenceNumber = rowDto.MovementReferenceNumber;
            wsReportData.statusOfExportEntry = rowDto.StatusOfExportEntry;
        }

        /// <summary>
        /// Duty, duty paid and duty rate are independent, so any one may be written without the
        /// others.
        /// </summary>
        private static void SetDutyValues(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            if (rowDto.Duty.HasValue)
            {
                wsReportData.duty = rowDto.Duty.Value;
                wsReportData.dutySpecified = true;
            }
            if (rowDto.DutyPaid.HasValue)
            {
                wsReportData.dutyPaid = rowDto.DutyPaid.Value;
                wsReportData.dutyPaidSpecified = true;
            }
            if (rowDto.DutyRate.HasValue)
            {
                wsReportData.dutyRate = rowDto.DutyRate.Value;
                wsReportData.dutyRateSpecified = true;
            }
        }

        /// <summary>
        /// Discount amount, exchange rate and percent are each written only if present; the
        /// currency is always copied.
        /// </summary>
        private static void SetDiscountValues(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            if (rowDto.DiscountAmount.HasValue)
            {
                wsReportData.discountAmount = rowDto.DiscountAmount.Value;
                wsReportData.discountAmountSpecified = true;
            }
            wsReportData.discountCurrency = rowDto.DiscountCurrency;
            if (rowDto.DiscountExchangeRate.HasValue)
            {
                wsReportData.discountExchangeRate = rowDto.DiscountExchangeRate.Value;
                wsReportData.discountExchangeRateSpecified = true;
            }
            if (rowDto.DiscountPercent.HasValue)
            {
                wsReportData.discountPercent = rowDto.DiscountPercent.Value;
                wsReportData.discountPercentSpecified = true;
            }
        }

        /// <summary>
        /// The consignor's identifier is read from ConsignorTid and written to consignorEori.
        /// </summary>
        private static void SetConsignorValues(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            wsReportData.consignorCity = rowDto.ConsignorCity;
            wsReportData.consignorCountry = rowDto.ConsignorCountry;
            wsReportData.consignorName = rowDto.ConsignorName;
            wsReportData.consignorCountry = rowDto.ConsignorCountry;
            wsReportData.consignorPostCode = rowDto.ConsignorPostCode;
            wsReportData.consignorStreet = rowDto.ConsignorStreet;
            wsReportData.consignorEori = rowDto.ConsignorTid;
        }

        /// <summary>
        /// Mirrors the consignor mapping for the consignee, with ConsigneeTid going to
        /// consigneeEori.
        /// </summary>
        private static void SetConsigneeValues(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            wsReportData.consigneeCity = rowDto.ConsigneeCity;
            wsReportData.consigneeCountry = rowDto.ConsigneeCountry;
            wsReportData.consigneeName = rowDto.ConsigneeName;
            wsReportData.consigneeCountry = rowDto.ConsigneeCountry;
            wsReportData.consigneePostCode = rowDto.ConsigneePostCode;
            wsReportData.consigneeStreet = rowDto.ConsigneeStreet;
            wsReportData.consigneeEori = rowDto.ConsigneeTid;
        }

        /// <summary>
        /// The first statement code and text come from the unnumbered DTO properties
        /// AiStatementCode and AiStatementText. Slots 2 to 5 map by matching number.
        /// </summary>
        private static void SetAiStatementValues(worksheetReportData wsReportData, WorksheetReportDataDto rowDto)
        {
            wsReportData.aiStatementCode1 = rowDto.AiStatementCode;
            wsReportData.aiStatementCode2 = rowDto.AiStatementCode2;
            wsReportData.aiStatementCode3 = rowDto.AiStatementCode3;
            wsReportData.aiStatementCode4 = rowDto.AiStatementCode4;
            wsReportData.aiStatementCode5 = rowDto.AiStatementCode5;
            wsReportData.aiStatementText1 = rowDto.AiStatementText;
            wsReportData.aiStatementText2 = rowDto.AiStatementText2;
            wsReportData.aiStatementText3 = rowDto.AiStatementText3;
            wsReportData.aiStatementText4 = rowDto.AiStatementText4;
            wsReportData.aiStatementText5 = rowDto.AiStatementText5;
        }
    }
}
