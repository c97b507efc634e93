/*
 * Turns a list of worksheet report rows into a single XML string under one worksheet reference.
 * The public method builds a root object that carries the reference. It adds one report-data entry
 * per input row, in input order, and each entry is stamped with the same reference.
 * SetWorksheetReportDataValuesFromDto fills each entry: it copies the plain fields directly, then
 * hands groups of related fields to one helper each, and each helper writes only its own fields.
 * Optional numbers and dates follow the XmlSerializer ...Specified convention: the value and its
 * flag are set only when the source has a value. All methods are static and share no state, so
 * they need no call order beyond this one pass.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Worksheets;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects
{
	public class CdsWorksheetReportXmlMapper
	{
		/// <summary>
		/// A null row list and an empty row list give the same result: a root that carries only the
		/// reference. Each entry's reference comes from cdsWorksheetReference, never from the row
		/// itself. For example, three rows with reference R give three entries in the same order,
		/// each tagged R, plus R on the root.
		/// </summary>
		public static string MapCdsWorksheetReportForWorksheetHeaderResponseToDomain(IList<CdsWorksheetReportRow> cdsWorksheetReportRows, string cdsWorksheetReference)
		{
			var xmlSerialization = new XmlSerialization();
			// The root is built first so that each converted row can be appended to its row
			// collection as the loop runs.
			var xml = new cdsWorksheetReport
			{
				cdsWorksheetReference = new cdsWorksheetIdentityType
				{
					worksheetReference = cdsWorksheetReference
				}
			};
			if (cdsWorksheetReportRows != null)
			{
				foreach (var cdsWorksheetReportRow in cdsWorksheetReportRows)
				{
					// A fresh identity object is made for each entry instead of one shared
					// instance. Later changes to one entry's reference therefore cannot leak into
					// the others.
					var reportData = new cdsWorksheetReportData
					{
						worksheetReference = new cdsWorksheetIdentityType
						{
							worksheetReference = cdsWorksheetReference
						}
					};
					// The entry is fully populated before it is added, so the collection never
					// holds a half-filled row.
					SetWorksheetReportDataValuesFromDto(reportData, cdsWorksheetReportRow);
					xml.cdsWorksheetReportRows.Add(reportData);
				}
			}
			// Serialization happens once, after every row is mapped. The returned string is the
			// whole report.
			return xmlSerialization.SerializeObjectToXml(xml);
		}

		/// <summary>
		/// Fills one report-data entry from one row. It copies the scalar fields as they are, then
		/// calls one helper per field group. Each helper writes a separate set of fields, so
		/// reordering the calls does not change the output.
		/// </summary>
		private static void SetWorksheetReportDataValuesFromDto(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			// These copies do no null checks. A missing value on the row is carried over
			// unchanged, so absent text stays absent in the entry.
			reportData.countryOfPreferentialOrigin = row.CountryOfPreferentialOrigin;
			reportData.currency = row.Currency;
			reportData.cusCode = row.CusCode;
			reportData.declarationStatus = row.DeclarationStatus;
			reportData.declarationType = row.DeclarationType;
			reportData.deliveryTerms = row.DeliveryTerms;
			reportData.declarationUniqueConsignmentReference = row.DeclarationUniqueConsignmentReference;
			reportData.destinationCountry = row.DestinationCountry;
			reportData.dispatchCountry = row.DispatchCountry;
			reportData.firstDefermentNumber = row.FirstDefermentNumber;
			reportData.freightApportionment = row.FreightApportionment;
			reportData.goodsDescription = row.GoodsDescription;
			reportData.invoiceNumber = row.InvoiceNumber;
			reportData.lineOrderNumber = row.LineOrderNumber;
			reportData.loadingAirport = row.LoadingAirport;
			reportData.movementReferenceNumber = row.MovementReferenceNumber;
			reportData.natureOfTransaction = row.NatureOfTransaction;
			reportData.orderNumber = row.OrderNumber;
			reportData.originCountry = row.OriginCountry;
			reportData.preference = row.Preference;
			reportData.productCode = row.ProductCode;
			reportData.purchaseOrder = row.PurchaseOrder;
			reportData.quota = row.Quota;
			reportData.representation = row.Representation;
			reportData.secondDefermentNumber = row.SecondDefermentNumber;
			reportData.serialNumber = row.SerialNumber;
			reportData.sku = row.Sku;
			reportData.traderReference = row.TraderReference;
			reportData.transportCountry = row.TransportCountry;
			reportData.transportIdentification = row.TransportIdentification;
			reportData.transportMode = row.TransportMode;
			reportData.valuationIndicators = row.ValuationIndicators;
			reportData.valuationMethod = row.ValuationMethod;
			reportData.warehouseIdentity = row.WarehouseIdentity;

			// The helpers below handle fields that need more than a plain copy: lists, nested
			// types, nullable values with Specified flags, or conversions.
			SetAdditionalCommodityCodesDetails(reportData, row);
			SetAdditionalFiscalReferencesValues(reportData, row);
			SetAdditionalInformationValues(reportData, row);
			SetAdditionalProcedureCodesDetails(reportData, row);
			SetAdditionsAndDeductionsValues(reportData, row);
			SetContainersValues(reportData, row);
			SetCustomerDefinedValues(reportData, row);
			SetDeliveryTermsLocationDetails(reportData, row);
			SetDiscountDetails(reportData, row);
			SetDocumentsAndCertificatesValues(reportData, row);
			SetFreightChargesDetails(reportData, row);
			SetInsuranceDetails(reportData, row);
			SetNullableDetails(reportData, row);
			SetOtherDetails(reportData, row);
			SetPackagesValues(reportData, row);
			SetPartyTypeValues(reportData, row);
			SetPreviousDocumentsValues(reportData, row);
			SetSupplyChainActorsValues(reportData, row);
			SetTaxlinesValues(reportData, row);
			SetVatAdjustmentDetails(reportData, row);
		}

		/// <summary>
		/// Unlike most list helpers, this one always assigns a new list. A null source therefore
		/// yields an empty additionalCommodityCodes list rather than leaving the field untouched.
		/// </summary>
		private static void SetAdditionalCommodityCodesDetails(cdsWorksheetReportData reportData,
		                                                       CdsWorksheetReportRow row)
		{
			reportData.commodityCode = row.CommodityCode;

			reportData.additionalCommodityCodes = new List<string>();
			if (row.AdditionalCommodityCodes != null)
			{
				foreach (var additionalCommodity in row.AdditionalCommodityCodes)
				{
					reportData.additionalCommodityCodes.Add(additionalCommodity);
				}
			}
		}

		private static void SetAdditionalFiscalReferencesValues(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			// When the source is null, fiscalReferences is not assigned and keeps whatever the
			// generated type starts with. A non-null but empty source gives an empty list.
			if (row.AdditionalFiscalReferences != null)
			{
				reportData.fiscalReferences = new List<fiscalReference>();
				foreach (var additionalFiscalReference in row.AdditionalFiscalReferences)
				{
					var add = new fiscalReference();
					add.role = additionalFiscalReference.Role;
					add.identifier = additionalFiscalReference.Identifier;
					reportData.fiscalReferences.Add(add);
				}
			}
		}

		/// <summary>
		/// Follows the same null rule as the fiscal references: no source list means no assignment.
		/// Each statement maps only its code and description.
		/// </summary>
		private static void SetAdditionalInformationValues(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			if (row.AiStatements != null)
			{
				reportData.aiStatements = new List<additionalInformation>();
				foreach (var aiStatement in row.AiStatements)
				{
					var additionInformationType = new additionalInformation
					                              {
					                              	code = aiStatement.Code,
					                              	description = aiStatement.Description
					                              };
					reportData.aiStatements.Add(additionInformationType);
				}
			}
		}

		/// <summary>
		/// Mirrors the commodity-code helper. The main procedure code is copied as is, and the
		/// additional codes list is always replaced, even if it ends up empty.
		/// </summary>
		private static void SetAdditionalProcedureCodesDetails(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			reportData.procedureCode = row.ProcedureCode;

			reportData.additionalProcedureCodes = new List<string>();
			if (row.AdditionalProcedureCodes != null)
			{
				foreach (var additionalProcedure in row.AdditionalProcedureCodes)
				{
					reportData.additionalProcedureCodes.Add(additionalProcedure);
				}
			}
		}

		private static void SetAdditionsAndDeductionsValues(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			// The list is created only when the source is present. Each entry copies its code and
			// currency and gets a converted amount.
			if (row.AdditionsAndDeductions != null)
			{
				reportData.additionsAndDeductions = new List<additionOrDeduction>();
				foreach (var additionOrDeductionData in row.AdditionsAndDeductions)
				{
					var addition = new additionOrDeduction
					               {
					               	code = additionOrDeductionData.Code,
					               	currency = additionOrDeductionData.Currency,
					               	amount =
					               		additionOrDeductionData.Amount.HasValue
					               			? Convert.ToDouble(additionOrDeductionData.Amount.Value)
					               			: 0
					               };
					reportData.additionsAndDeductions.Add(addition);
				}
			}
		}

		/// <summary>
		/// Copies the container identifiers one by one into a new list. It does so only when the
		/// row has a container list.
		/// </summary>
		private static void SetContainersValues(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			if (row.Containers != null)
			{
				reportData.containers = new List<string>();
				foreach (var container in row.Containers)
				{
					reportData.containers.Add(container);
				}
			}
		}

		/// <summary>
		/// Each customer-defined code/value pair becomes its own nested entry. A null source leaves
		/// the field unassigned.
		/// </summary>
		private static void SetCustomerDefinedValues(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			if (row.CustomerDefinedValues != null)
			{
				reportData.customerDefinedValues = new List<cdsWorksheetReportDataCustomerDefinedData>();
				foreach (var customerDefinedValue in row.CustomerDefinedValues)
				{
					var customerData = new cdsWorksheetReportDataCustomerDefinedData
					                   {
					                   	code = customerDefinedValue.Code,
					                   	value = customerDefinedValue.Value
					                   };
					reportData.customerDefinedValues.Add(customerData);
				}
			}
		}

		/// <summary>
		/// The wrapper is always created, even when the row's location is null. In that case the
		/// wrapper carries a null Item.
		/// </summary>
		private static void SetDeliveryTermsLocationDetails(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			reportData.deliveryTermsLocation = new cdsWorksheetReportDataDeliveryTermsLocation
			                                   {
			                                   	Item = row.DeliveryTermsLocation
			                                   };
		}

		/// <summary>
		/// Amount, exchange rate and percent each get a value and flag only when present, while the
		/// currency is always copied. For example, DiscountAmount null and DiscountPercent 5 gives
		/// only discountPercent = 5 with its flag true; the amount and rate flags stay as the type
		/// left them.
		/// </summary>
		private static void SetDiscountDetails(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			if (row.DiscountAmount.HasValue)
			{
				reportData.discountAmount = row.DiscountAmount.Value;
				reportData.discountAmountSpecified = true;
			}
			reportData.discountCurrency = row.DiscountCurrency;
			if (row.DiscountExchangeRate.HasValue)
			{
				reportData.discountExchangeRate = row.DiscountExchangeRate.Value;
				reportData.discountExchangeRateSpecified = true;
			}
			if (row.DiscountPercent.HasValue)
			{
				reportData.discountPercent = row.DiscountPercent.Value;
				reportData.discountPercentSpecified = true;
			}
		}

		private static void SetDocumentsAndCertificatesValues(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			// Builds one documentAndCertificate per source item. The text fields are copied first,
			// and the two optional values are filled afterwards.
			if (row.DocumentsAndCertificates != null)
			{
				reportData.documentsAndCertificates = new List<documentAndCertificate>();
				foreach (var certificateData in row.DocumentsAndCertificates)
				{
					var certificate = new documentAndCertificate
					                  {
					                  	type = certificateData.Type,
					                  	status = certificateData.Status,
					                  	reference = certificateData.Reference,
					                  	units = certificateData.Unit,
					                  };
					if (certificateData.Quantity.HasValue)
					{
						certificate.quantity = Convert.ToDouble(certificateData.Quantity.Value);
						certificate.quantitySpecified = true;
					}
					// The validity date follows the same rule: both the date and its flag are set
					// only when the source has one.
					if (certificateData.ValidityDate.HasValue)
					{
						certificate.validityDate = certificateData.ValidityDate.Value;
						certificate.validityDateSpecified = true;
					}
					// Authority and reason are copied without checks, so null passes straight
					// through.
					certificate.issuingAuthority = certificateData.IssuingAuthority;
					certificate.reason = certificateData.Reason;

					reportData.documentsAndCertificates.Add(certificate);
				}
			}
		}

		private static void SetFreightChargesDetails(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			// Same shape as the discount helper: the charge and the rate are each guarded by
			// HasValue, and the currency is copied regardless.
			if (row.FreightCharges.HasValue)
			{
				reportData.freightCharges = row.FreightCharges.Value;
				reportData.freightChargesSpecified = true;	
			}
			reportData.freightChargesCurrency = row.FreightChargesCurrency;
			if (row.FreightChargesExchangeRate.HasValue)
			{
				reportData.freightChargesExchangeRate = row.FreightChargesExchangeRate.Value;
				reportData.freightChargesExchangeRateSpecified = true;	
			}
		}

		private static void SetInsuranceDetails(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			// The insurance amount and exchange rate get their Specified flags only when present.
			// The currency is always assigned.
			if (row.InsuranceAmount.HasValue)
			{
				reportData.insuranceAmount = row.InsuranceAmount.Value;
				reportData.insuranceAmountSpecified = true;
			}
			reportData.insuranceCurrency = row.InsuranceCurrency;
			if (row.InsuranceExchangeRate.HasValue)
			{
				reportData.insuranceExchangeRate = row.InsuranceExchangeRate.Value;
				reportData.insuranceExchangeRateSpecified = true;
			}
		}

		/// <summary>
		/// Handles the row's remaining optional values. Each one follows the rule that the value
		/// and its ...Specified flag are set only when HasValue. For example, GrossMass 10 and
		/// NetMass null gives grossMass = 10 with grossMassSpecified true, while netMass and its
		/// flag keep their defaults.
		/// </summary>
		private static void SetNullableDetails(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			if (row.AcceptanceDate.HasValue)
			{
				reportData.acceptanceDate = row.AcceptanceDate.Value;
				reportData.acceptanceDateSpecified = true;
			}
			if (row.AirTransportCosts.HasValue)
			{
				reportData.airTransportCosts = row.AirTransportCosts.Value;
				reportData.airTransportCostsSpecified = true;
			}
			if (row.CustomsValue.HasValue)
			{
				reportData.customsValue = row.CustomsValue.Value;
				reportData.customsValueSpecified = true;
			}
			if (row.Duty.HasValue)
			{
				reportData.duty = row.Duty.Value;
				reportData.dutySpecified = true;
			}
			if (row.DutyPaid.HasValue)
			{
				reportData.dutyPaid = row.DutyPaid.Value;
				reportData.dutyPaidSpecified = true;
			}
			if (row.DutyRate.HasValue)
			{
				reportData.dutyRate = row.DutyRate.Value;
				reportData.dutyRateSpecified = true;
			}
			if (row.GrossMass.HasValue)
			{
				reportData.grossMass = row.GrossMass.Value;
				reportData.grossMassSpecified = true;
			}
			if (row.InvoiceAmount.HasValue)
			{
				reportData.invoiceAmount = row.InvoiceAmount.Value;
				reportData.invoiceAmountSpecified = true;
			}
			// The invoice currency is plain text and is copied unconditionally, between the
			// guarded invoice amount and exchange rate.
			reportData.invoiceCurrency = row.InvoiceCurrency;
			if (row.InvoiceExchangeRate.HasValue)
			{
				reportData.invoiceExchangeRate = row.InvoiceExchangeRate.Value;
				reportData.invoiceExchangeRateSpecified = true;
			}
			if (row.ItemNumber.HasValue)
			{
				reportData.itemNumber = row.ItemNumber.Value;
				reportData.itemNumberSpecified = true;
			}
			if (row.ItemPrice.HasValue)
			{
				reportData.itemPrice = row.ItemPrice.Value;
				reportData.itemPriceSpecified = true;
			}
			// LineNumber is the one value here that is not guarded. It is always copied and its
			// flag is forced true, so every entry carries a line number.
			reportData.lineNumber = row.LineNumber;
			reportData.lineNumberSpecified = true;
			if (row.NetMass.HasValue)
			{
				reportData.netMass = row.NetMass.Value;
				reportData.netMassSpecified = true;
			}
			if (row.OtherRevenue.HasValue)
			{
				reportData.otherRevenue = row.OtherRevenue.Value;
				reportData.otherRevenueSpecified = true;
			}
			if (row.OtherRevenuePaid.HasValue)
			{
				reportData.otherRevenuePaid = row.OtherRevenuePaid.Value;
				reportData.otherRevenuePaidSpecified = true;
			}
			// This is the row-level quantity. The certificate quantity is a separate field on each
			// document entry.
			if (row.Quantity.HasValue)
			{
				reportData.quantity = row.Quantity.Value;
				reportData.quantitySpecified = true;
			}
			if (row.RevenuePaid.HasValue)
			{
				reportData.revenuePaid = row.RevenuePaid.Value;
				reportData.revenuePaidSpecified = true;
			}
			if (row.StatisticalValue.HasValue)
			{
				reportData.statisticalValue = row.StatisticalValue.Value;
				reportData.statisticalValueSpecified = true;
			}
			if (row.SupplementaryUnits.HasValue)
			{
				reportData.supplementaryUnits = row.SupplementaryUnits.Value;
				reportData.supplementaryUnitsSpecified = true;
			}
			if (row.TotalValue.HasValue)
			{
				reportData.totalValue = row.TotalValue.Value;
				reportData.totalValueSpecified = true;
			}
			if (row.UnitPrice.HasValue)
			{
				reportData.unitPrice = row.UnitPrice.Value;
				reportData.unitPriceSpecified = true;
			}
			if (row.ValueForVat.HasValue)
			{
				reportData.valueForVat = row.ValueForVat.Value;
				reportData.valueForVatSpecified = true;
			}
			if (row.Vat.HasValue)
			{
				reportData.vat = row.Vat.Value;
				reportData.vatSpecified = true;
			}
			if (row.VatPaid.HasValue)
			{
				reportData.vatPaid = row.VatPaid.Value;
				reportData.vatPaidSpecified = true;
			}
			if (row.VatRate.HasValue)
			{
				reportData.vatRate = row.VatRate.Value;
				reportData.vatRateSpecified = true;
			}
		}
		
		/// <summary>
		/// The other amount and its exchange rate are guarded by HasValue, and the other currency
		/// is always copied. This is the same pattern as discount, freight, insurance and VAT
		/// adjustment.
		/// </summary>
		private static void SetOtherDetails(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			if (row.OtherAmount.HasValue)
			{
				reportData.otherAmount = row.OtherAmount.Value;
				reportData.otherAmountSpecified = true;
			}
			reportData.otherCurrency = row.OtherCurrency;
			if (row.OtherExchangeRate.HasValue)
			{
				reportData.otherExchangeRate = row.OtherExchangeRate.Value;
				reportData.otherExchangeRateSpecified = true;
			}
		}

		private static void SetPackagesValues(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			// Each source package maps Type to kind and copies the marks. A null package list
			// leaves the field unassigned.
			if (row.Packages != null)
			{
				reportData.packages = new List<package>();
				foreach (var package in row.Packages)
				{
					// Number is written in its ToString form because the target field is text.
					var packages = new package
					               {
					               	kind = package.Type,
					               	number = package.Number.ToString(),
					               	marks = package.Marks
					               };
					reportData.packages.Add(packages);
				}
			}
		}

		/// <summary>
		/// Five parties are mapped the same way: exporter, seller, buyer, consignor and consignee.
		/// Each party is created only when the row has it, so a missing party leaves that field
		/// unassigned. Country maps to countrycode.
		/// </summary>
		private static void SetPartyTypeValues(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			if (row.Exporter != null)
			{
				reportData.exporter = new partyType
				                      {
				                      	eori = row.Exporter.Eori,
				                      	name = row.Exporter.Name,
				                      	street = row.Exporter.Street,
				                      	postcode = row.Exporter.PostCode,
				                      	countrycode = row.Exporter.Country,
				                      	shortcode = row.Exporter.ShortCode,
				                      	externalId = row.Exporter.ExternalId
				                      };
			}

			if (row.Seller != null)
			{
				reportData.seller = new partyType
				                    {
				                    	eori = row.Seller.Eori,
				                    	name = row.Seller.Name,
				                    	street = row.Seller.Street,
				                    	postcode = row.Seller.PostCode,
				                    	countrycode = row.Seller.Country,
				                    	shortcode = row.Seller.ShortCode,
				                    	externalId = row.Seller.ExternalId
				                    };
			}

			if (row.Buyer != null)
			{
				reportData.buyer = new partyType
				                   {
				                   	eori = row.Buyer.Eori,
				                   	name = row.Buyer.Name,
				                   	street = row.Buyer.Street,
				                   	postcode = row.Buyer.PostCode,
				                   	countrycode = row.Buyer.Country,
				                   	shortcode = row.Buyer.ShortCode,
				                   	externalId = row.Buyer.ExternalId
				                   };
			}

			if (row.Consignor != null)
			{
				reportData.consignor = new partyType
				                       {
				                       	eori = row.Consignor.Eori,
				                       	name = row.Consignor.Name,
				                       	street = row.Consignor.Street,
				                       	postcode = row.Consignor.PostCode,
				                       	countrycode = row.Consignor.Country,
				                       	shortcode = row.Consignor.ShortCode,
				                       	externalId = row.Consignor.ExternalId
				                       };
			}

			if (row.Consignee != null)
			{
				reportData.consignee = new partyType
				                       {
				                       	eori = row.Consignee.Eori,
				                       	name = row.Consignee.Name,
				                       	street = row.Consignee.Street,
				                       	postcode = row.Consignee.PostCode,
				                       	countrycode = row.Consignee.Country,
				                       	shortcode = row.Consignee.ShortCode,
				                       	externalId = row.Consignee.ExternalId
				                       };
			}
		}

		private static void SetPreviousDocumentsValues(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			// Builds one previousDocument per source item, copying category, type and reference
			// directly.
			if (row.PreviousDocuments != null)
			{
				reportData.previousDocuments = new List<previousDocument>();
				foreach (var previousDocumentData in row.PreviousDocuments)
				{
					var prevDocument = new previousDocument
					                   {
					                   	category = previousDocumentData.Category,
					                   	type = previousDocumentData.Type,
					                   	reference = previousDocumentData.Reference
					                   };
					// The identifier is assigned only when it is non-null. Otherwise the target
					// keeps whatever the generated type starts with.
					if (previousDocumentData.Identifier != null)
					{
						prevDocument.identifier = previousDocumentData.Identifier;
					}
					reportData.previousDocuments.Add(prevDocument);
				}
			}
		}

		private static void SetSupplyChainActorsValues(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			// Each actor maps role and identifier one to one. A null source list leaves
			// supplyChainActors unassigned.
			if (row.SupplyChainActors != null)
			{
				reportData.supplyChainActors = new List<supplyChainActor>();
				foreach (var supplyChainActorData in row.SupplyChainActors)
				{
					var actor = new supplyChainActor
					            {
					            	role = supplyChainActorData.Role,
					            	identifier = supplyChainActorData.Identifier
					            };
					reportData.supplyChainActors.Add(actor);
				}
			}
		}

		private static void SetTaxlinesValues(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			if (row.TaxLines != null)
			{
				reportData.taxlines = new List<taxline>();
				foreach (var taxLineData in row.TaxLines)
				{
					var taxLine = new taxline
					              {
					              	taxType = taxLineData.Type,
					              	methodOfPayment = taxLineData.MethodOfPayment,
					              	measurementUnit = taxLineData.MeasurementUnit
					              };
					// For example, a tax line with TaxBaseAmount 100 and TaxPayable null gets
					// taxBaseAmount 100 with its flag true. Its taxPayable field and flag stay at
					// their defaults.
					if (taxLineData.TaxBaseQuantity.HasValue)
					{
						taxLine.taxBaseQuantity = Convert.ToDouble(taxLineData.TaxBaseQuantity.Value);
						taxLine.taxBaseQuantitySpecified = true;
					}
					taxLine.currency = taxLineData.Currency;
					if (taxLineData.TaxBaseAmount.HasValue)
					{
						taxLine.taxBaseAmount = Convert.ToDouble(taxLineData.TaxBaseAmount.Value);
						taxLine.taxBaseAmountSpecified = true;
					}
					if (taxLineData.TaxPayable.HasValue)
					{
						taxLine.taxPayable = Convert.ToDouble(taxLineData.TaxPayable.Value);
						taxLine.taxPayableSpecified = true;
					}
					if (taxLineData.Total.HasValue)
					{
						taxLine.total = Convert.ToDouble(taxLineData.Total.Value);
						taxLine.totalSpecified = true;
					}
					reportData.taxlines.Add(taxLine);
				}
			}
		}

		/// <summary>
		/// The VAT adjustment amount and exchange rate are flagged only when present. The
		/// adjustment currency is always copied, even when it is null.
		/// </summary>
		private static void SetVatAdjustmentDetails(cdsWorksheetReportData reportData, CdsWorksheetReportRow row)
		{
			if (row.VatAdjustmentAmount.HasValue)
			{
				reportData.vatAdjustmentAmount = row.VatAdjustmentAmount.Value;
				reportData.vatAdjustmentAmountSpecified = true;
			}
			reportData.vatAdjustmentCurrency = row.VatAdjustmentCurrency;
			if (row.VatAdjustmentExchangeRate.HasValue)
			{
				reportData.vatAdjustmentExchangeRate = row.VatAdjustmentExchangeRate.Value;
				reportData.vatAdjustmentExchangeRateSpecified = true;
			}
		}
	}
}
