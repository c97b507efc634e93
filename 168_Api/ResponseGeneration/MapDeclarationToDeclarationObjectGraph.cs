/*
 * Converts a business-model Declaration and its SadHeader into a response object graph, built as
 * an exportDeclaration or an importDeclaration depending on the declaration type's IsExport flag.
 * MapDeclarationToObjectGraph creates the typed object and fills its header fields through one of
 * two setters. It then appends external references, which both shapes share through IDeclaration.
 * Each setter copies a value only when it is present (checked with IsBusinessObjectNull, a null
 * test or an empty-string test), sets the paired Specified flag for dates and amounts, and finally
 * hands the object to other mapper classes for documents, parties, items and further sections.
 */
using System;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Api.ResponseGeneration
{
	/// <summary>
	/// Every member is static and the class holds no fields, so calls share no state beyond the
	/// objects passed in.
	/// </summary>
	internal class MapDeclarationToDeclarationObjectGraph
	{
		/// <summary>
		/// The declaration, its DeclarationType and its SadHeader are dereferenced without checks,
		/// so a null in any of them throws NullReferenceException.
		/// </summary>
		internal static IDeclaration MapDeclarationToObjectGraph(Declaration declaration)
		{
			// Anything not flagged as export takes the import branch; there is no third shape.
			var isExportDeclaration = declaration.DeclarationType.IsExport;
			var sadHeader = declaration.SadHeader;
			IDeclaration declarationObjectGraph;

			if (isExportDeclaration)
			{
				var exportDeclaration = new exportDeclaration();
				SetExportDeclarationValues(declaration, sadHeader, exportDeclaration);
				declarationObjectGraph = exportDeclaration;
			}
			else
			{
				var importDeclaration = new importDeclaration();
				SetImportDeclarationValues(declaration, sadHeader, importDeclaration);
				declarationObjectGraph = importDeclaration;
			}
			// Runs after the typed setter and works through the interface, so export and import
			// get identical external-reference handling.
			SetExternalReferences(declarationObjectGraph, declaration);
			return declarationObjectGraph;
		}

		private static void SetExternalReferences(IDeclaration declarationObjectGraph, Declaration declaration)
		{
			// An existing list is kept and appended to rather than replaced, so references already
			// on the object stay in front of the new ones.
			if (declarationObjectGraph.externalReferences == null)
			{
				declarationObjectGraph.externalReferences = new List<string>();
			}

			// References are added in source order and duplicates are kept; an empty source
			// collection leaves an empty list.
			foreach (var externalDeclarationReference in declaration.ExternalDeclarationReferences)
			{
				declarationObjectGraph.externalReferences.Add(externalDeclarationReference.Reference);
			}
		}

		private static void SetExportDeclarationValues(Declaration declaration, SadHeader sadHeader, exportDeclaration export)
		{
			exportDeclarationDeclarationType parsedType;
			// The TryParse result is ignored and matching ignores case, so "abc" and "ABC" parse
			// alike. A code matching no member leaves parsedType at the enum's default value
			// rather than failing.
			Enum.TryParse(declaration.DeclarationType.Code, true, out parsedType);
			export.declarationType = parsedType;

			if (!sadHeader.Declaration.DeclarationStatus.IsBusinessObjectNull())
			{
				export.declarationStatus = sadHeader.Declaration.DeclarationStatus.Description;
			}
			if (!string.IsNullOrEmpty(sadHeader.Declaration.StatusSummary))
			{
				export.customsSummary = sadHeader.Declaration.StatusSummary;
			}
			if (sadHeader.Declaration.StatusModifiedTime != null)
			{
				// The null check above matters here: Convert.ToDateTime given a null yields
				// DateTime.MinValue instead of leaving the field unset.
				export.customsSummaryTime = Convert.ToDateTime(sadHeader.Declaration.StatusModifiedTime);
				export.customsSummaryTimeSpecified = true;
			}
			if (sadHeader.TaxPointAcceptanceTime != null)
			{
				export.acceptanceDateTime = sadHeader.TaxPointAcceptanceTime.Value;
				export.acceptanceDateTimeSpecified = true;
			}
			if (!sadHeader.BorderTransportMode.IsBusinessObjectNull())
			{
				export.borderTransportMode = new transportMode
				{
					modeOfTransportCode = sadHeader.BorderTransportMode.Code
				};
			}
			if (!string.IsNullOrEmpty(sadHeader.OfficeOfExit.CustomsOfficeReference))
			{
				export.customsOfficeOfExit = sadHeader.OfficeOfExit.CustomsOfficeReference;
			}
			// The badge location is always typed IATA and uses the badge's own IataPortCode; it
			// does not go through CreateGoodsLocationPort's fallback rules.
			if (!sadHeader.Badge.IsBusinessObjectNull())
			{
				export.declarantBadge = new badge
				{
					code = sadHeader.Badge.Role,
					location = new unLocation
					{
						portCode = sadHeader.Badge.UnLocation.IataPortCode,
						portType = PortType.IATA
					}
				};
			}
			if (!sadHeader.DeclarationCurrency.IsBusinessObjectNull())
			{
				export.declarationCurrency = new currency()
				{
					currencyCode = sadHeader.DeclarationCurrency.Code
				};
			}

			// Unlike the other optional strings, declarationUcr is always assigned: a null or
			// empty source becomes string.Empty rather than staying unset.
			export.declarationUcr = (string.IsNullOrEmpty(sadHeader.DeclarationUcr)) ? string.Empty : sadHeader.DeclarationUcr;
			if (!string.IsNullOrEmpty(sadHeader.DeclartionUcrPartNumber))
			{
				export.declarationUcrPart = sadHeader.DeclartionUcrPartNumber;
			}
			if (!sadHeader.DestinationCountry.IsBusinessObjectNull())
			{
				export.destinationCountry = new country()
				{
					code = sadHeader.DestinationCountry.IsoCode
				};
			}
			if (!sadHeader.DispatchCountry.IsBusinessObjectNull())
			{
				export.dispatchCountry = new country()
				{
					code = sadHeader.DispatchCountry.IsoCode
				};
			}
			if (sadHeader.GoodsArrivalInland != null)
			{
				export.goodsArrivalInland = sadHeader.GoodsArrivalInland.Value;
				export.goodsArrivalInlandSpecified = true;
			}
			if (sadHeader.GoodsDepartureInland != null)
			{
				export.goodsDepartureInland = sadHeader.GoodsDepartureInland.Value;
				export.goodsDepartureInlandSpecified = true;
			}
			if (sadHeader.GoodsDepartureDate != null)
			{
				export.goodsDepartureDate = sadHeader.GoodsDepartureDate.Value;
				export.goodsDepartureDateSpecified = true;
			}
			// Any present goods location produces the fixed country code "GB"; the location's own
			// content is not consulted.
			if (!sadHeader.GoodsLocation.IsBusinessObjectNull())
			{
				export.goodsLocationCountry = new country
				{
					code = "GB"
				};
			}
			// The port is checked separately from the goods location above, so a port can be
			// written without a country and the reverse.
			if (!sadHeader.GoodsLocation.UnLocation.IsBusinessObjectNull())
			{
				export.goodsLocationPort = CreateGoodsLocationPort(sadHeader);
			}
			if (!string.IsNullOrEmpty(sadHeader.GoodsLocationShed.ShedLocation))
			{
				export.goodsLocationShed = sadHeader.GoodsLocationShed.ShedLocation;
			}
			if (!sadHeader.InlandTransportMode.IsBusinessObjectNull())
			{
				export.inlandTransportMode = new transportMode
				{
					modeOfTransportCode = sadHeader.InlandTransportMode.Code
				};
			}
			if (!sadHeader.InvoiceAmountCurrency.IsBusinessObjectNull())
			{
				export.invoiceCurrency = new currency
				{
					currencyCode = sadHeader.InvoiceAmountCurrency.Code
				};
			}
			if (!string.IsNullOrEmpty(sadHeader.MasterUcr))
			{
				export.masterUcr = sadHeader.MasterUcr;
			}
			if (!string.IsNullOrEmpty(sadHeader.RegisteredConsignorEori))
			{
				export.registeredConsignor = sadHeader.RegisteredConsignorEori;
			}
			if (!sadHeader.Representation.IsBusinessObjectNull())
			{
				export.representation = sadHeader.Representation.Value;
			}
			// Only the first amendment's reason is used; later amendments are ignored and an empty
			// list leaves the field unset.
			if (sadHeader.Amendments.Count > 0)
			{
				export.reasonForAmendment = sadHeader.Amendments[0].Reason;
			}
			if (!sadHeader.SubDivision.IsBusinessObjectNull())
			{
				export.subDivision = sadHeader.SubDivision.SubDivision;
			}
			if (sadHeader.TotalPackages != null)
			{
				// The package count is sent as text, so a value of 12 becomes "12".
				export.totalPackages = Convert.ToString(sadHeader.TotalPackages.Value);
			}
			if (!string.IsNullOrEmpty(sadHeader.TraderReference))
			{
				export.traderReference = sadHeader.TraderReference;
			}
			if (!sadHeader.MethodOfPayment.IsBusinessObjectNull())
			{
				export.transportChargesPaymentMethod = sadHeader.MethodOfPayment.Code;
			}
			if (!sadHeader.TransportCountry.IsBusinessObjectNull())
			{
				export.transportCountry = new country
				{
					code = sadHeader.TransportCountry.IsoCode
				};
			}
			if (!string.IsNullOrEmpty(sadHeader.TransportIdentification))
			{
				export.transportIdentity = sadHeader.TransportIdentification;
			}
			if (!string.IsNullOrEmpty(sadHeader.TransportIdentityInland))
			{
				export.transportIdentityInland = sadHeader.TransportIdentityInland;
			}
			SetExportDeclarationSubOrdinatesValues(sadHeader, export);
		}

		/// <summary>
		/// Picks the goods-location port in priority order: a ChiefCode of "LSA" in any case yields
		/// IATA port "LSA". Otherwise a non-empty IataPortCode yields that code typed IATA.
		/// Otherwise the location's Code is typed UN, even if that Code is empty. For example,
		/// ChiefCode "lsa" returns "LSA" as IATA whatever the other codes hold.
		/// </summary>
		private static unLocation CreateGoodsLocationPort(SadHeader sadHeader)
		{
			// The empty check runs first so Equals is never called on a null ChiefCode.
			if (!string.IsNullOrEmpty(sadHeader.GoodsLocation.UnLocation.ChiefCode) && sadHeader.GoodsLocation.UnLocation.ChiefCode.Equals("LSA", StringComparison.InvariantCultureIgnoreCase))
			{
				return new unLocation
				{
					portCode = "LSA",
					portType = PortType.IATA
				};
			}

			if (!string.IsNullOrEmpty(sadHeader.GoodsLocation.UnLocation.IataPortCode))
			{
				return new unLocation
				{
					portCode = sadHeader.GoodsLocation.UnLocation.IataPortCode,
					portType = PortType.IATA
				};
			}

			return new unLocation
			{
				portCode = sadHeader.GoodsLocation.UnLocation.Code,
				portType = PortType.UN
			};
		}

		private static void SetImportDeclarationValues(Declaration declaration, SadHeader sadHeader, importDeclaration import)
		{
			// This comparison is exact and case-sensitive, so only "EID" maps to E2MB1 here. A
			// lower-case "eid" falls through to the case-insensitive parse below.
			if (declaration.DeclarationType.Code == "EID")
			{
				import.declarationType = importDeclarationDeclarationType.E2MB1;
			}
			else
			{
				importDeclarationDeclarationType parsedType;
				// As in the export setter, a code that does not parse silently leaves the enum
				// default.
				Enum.TryParse(declaration.DeclarationType.Code, true, out parsedType);
				import.declarationType = parsedType;
			}

			if (!sadHeader.Declaration.DeclarationStatus.IsBusinessObjectNull())
			{
				import.declarationStatus = sadHeader.Declaration.DeclarationStatus.Description;
			}
			if (!string.IsNullOrEmpty(sadHeader.Declaration.StatusSummary))
			{
				import.customsSummary = sadHeader.Declaration.StatusSummary;
			}
			if (sadHeader.Declaration.StatusModifiedTime != null)
			{
				import.customsSummaryTime = Convert.ToDateTime(sadHeader.Declaration.StatusModifiedTime);
				import.customsSummaryTimeSpecified = true;
			}
			if (sadHeader.TaxPointAcceptanceTime != null)
			{
				import.acceptanceDateTime = sadHeader.TaxPointAcceptanceTime.Value;
				import.acceptanceDateTimeSpecified = true;
			}
			if (!sadHeader.BorderTransportMode.IsBusinessObjectNull())
			{
				import.borderTransportMode = new transportMode
				{
					modeOfTransportCode = sadHeader.BorderTransportMode.Code
				};
			}
			if (!sadHeader.Badge.IsBusinessObjectNull())
			{
				import.declarantBadge = new badge
				{
					code = sadHeader.Badge.Role,
					location = new unLocation
					{
						portCode = sadHeader.Badge.UnLocation.IataPortCode,
						portType = PortType.IATA
					}
				};
			}
			if (!sadHeader.DeclarationCurrency.IsBusinessObjectNull())
			{
				import.declarationCurrency = new currency()
				{
					currencyCode = sadHeader.DeclarationCurrency.Code
				};
			}
			import.declarationUcr = (string.IsNullOrEmpty(sadHeader.DeclarationUcr)) ? string.Empty : sadHeader.DeclarationUcr;
			if (!string.IsNullOrEmpty(sadHeader.DeclartionUcrPartNumber))
			{
				import.declarationUcrPart = sadHeader.DeclartionUcrPartNumber;
			}
			if (!sadHeader.DispatchCountry.IsBusinessObjectNull())
			{
				import.dispatchCountry = new country()
				{
					code = sadHeader.DispatchCountry.IsoCode
				};
			}
			// The second deferment number and prefix are read only when a first prefix exists; a
			// second deferment on its own is never mapped.
			if (!(sadHeader.FirstDanPrefix.IsBusinessObjectNull()))
			{
				import.firstDefermentPrefix = sadHeader.FirstDanPrefix.Value;
				import.firstDefermentNumber = sadHeader.FirstDefermentNumber;
				if (!(sadHeader.SecondDanPrefix.IsBusinessObjectNull()))
				{
					import.secondDefermentNumber = sadHeader.SecondDefermentNumber;
					import.secondDefermentPrefix = sadHeader.SecondDanPrefix.Value;
				}
			}
			if (!sadHeader.GoodsLocation.IsBusinessObjectNull())
			{
				import.goodsLocationCountry = new country
				{
					code = "GB"
				};
			}
			if (!sadHeader.GoodsLocation.UnLocation.IsBusinessObjectNull())
			{
				import.goodsLocationPort = CreateGoodsLocationPort(sadHeader);
			}
			if (!string.IsNullOrEmpty(sadHeader.GoodsLocationShed.ShedLocation))
			{
				import.goodsLocationShed = sadHeader.GoodsLocationShed.ShedLocation;
			}
			if (!string.IsNullOrEmpty(sadHeader.GovernmentContractorEori))
			{
				import.governmentContractor = sadHeader.GovernmentContractorEori;
			}
			if (!sadHeader.InlandTransportMode.IsBusinessObjectNull())
			{
				import.inlandTransportMode = new transportMode
				{
					modeOfTransportCode = sadHeader.InlandTransportMode.Code
				};
			}
			if (!sadHeader.InvoiceAmountCurrency.IsBusinessObjectNull())
			{
				import.invoiceCurrency = new currency
				{
					currencyCode = sadHeader.InvoiceAmountCurrency.Code
				};
			}
			// The amount is converted to double for the response field, and the Specified flag
			// marks it as present.
			if (sadHeader.InvoiceAmount != null)
			{
				import.invoiceAmount = Convert.ToDouble(sadHeader.InvoiceAmount.Value);
				import.invoiceAmountSpecified = true;
			}
			if (!string.IsNullOrEmpty(sadHeader.MasterUcr))
			{
				import.masterUcr = sadHeader.MasterUcr;
			}
			if (!sadHeader.Representation.IsBusinessObjectNull())
			{
				import.representation = sadHeader.Representation.Value;
			}
			if (sadHeader.Amendments.Count > 0)
			{
				import.reasonForAmendment = sadHeader.Amendments[0].Reason;
			}
			if (!string.IsNullOrEmpty(sadHeader.RegisteredConsigneeEori))
			{
				import.registeredConsignee = sadHeader.RegisteredConsigneeEori;
			}
			if (!sadHeader.SubDivision.IsBusinessObjectNull())
			{
				import.subDivision = sadHeader.SubDivision.SubDivision;
			}
			if (sadHeader.TotalPackages != null)
			{
				import.totalPackages = Convert.ToString(sadHeader.TotalPackages.Value);
			}
			if (!string.IsNullOrEmpty(sadHeader.TraderReference))
			{
				import.traderReference = sadHeader.TraderReference;
			}
			if (!sadHeader.TransportCountry.IsBusinessObjectNull())
			{
				import.transportCountry = new country
				{
					code = sadHeader.TransportCountry.IsoCode
				};
			}
			if (!string.IsNullOrEmpty(sadHeader.TransportIdentification))
			{
				import.transportIdentity = sadHeader.TransportIdentification;
			}

			SetImportDeclarationSubOrdinatesValues(sadHeader, import);
		}

		/// <summary>
		/// Each helper adds its own section to the export object. Export alone receives seals and
		/// routes, uses the export-specific FEC failure mapper, and maps items last.
		/// </summary>
		private static void SetExportDeclarationSubOrdinatesValues(SadHeader sadHeader, exportDeclaration export)
		{
			MapDocumentsToDeclarationItemObjectGraph.MapDocumentsToDeclarationHeader(export, sadHeader.Documents);
			MapSealToDeclarationObjectGraph.MapSeals(export, sadHeader.Seals);
			MapRoutesToDeclarationObjectGraph.MapRoutes(export, sadHeader.Itineraries);
			MapAiStatementsToDeclarationObjectGraph.MapAiStatementToDeclarationHeader(export, sadHeader.AIStatements);
			MapFecFailuresToDeclarationObjectGraph.MapExportFecFailuresToDeclarationHeader(export, sadHeader);
			MapPartiesToDeclarationObjectGraph.MapPartiesToDeclarationHeader(export, sadHeader);
			MapDeclarationItemToDeclarationObjectGraph.MapExportItem(sadHeader, export);
		}

		/// <summary>
		/// Import omits seals and routes, uses the import FEC failure mapper and adds the value
		/// build-up before the items are mapped.
		/// </summary>
		private static void SetImportDeclarationSubOrdinatesValues(SadHeader sadHeader, importDeclaration import)
		{
			MapDocumentsToDeclarationItemObjectGraph.MapDocumentsToDeclarationHeader(import, sadHeader.Documents);
			MapAiStatementsToDeclarationObjectGraph.MapAiStatementToDeclarationHeader(import, sadHeader.AIStatements);
			MapFecFailuresToDeclarationObjectGraph.MapImportFecFailuresToDeclarationHeader(import, sadHeader);
			MapPartiesToDeclarationObjectGraph.MapPartiesToDeclarationHeader(import, sadHeader);
			MapValueBuildUpToDeclarationObjectGraph.MapValueBuildUp(import, sadHeader.ValueBuildup);
			MapDeclarationItemToDeclarationObjectGraph.MapImportItem(sadHeader, import);
		}
	}
}
