/*
 * Fills a CDS declaration header from a warehouse stock record and its removals, then runs
 * per-item builders over each declaration item. BuildDeclaration is the entry point: it sets the
 * badge code and local reference number first, then parties, transport, delivery terms, goods
 * location, authorisation holders and header previous documents. It hands invoice totals, item
 * population and value build-up to injected builders. Lookups and remote service clients supply
 * badge locations, serial numbers, CRM defaults and DUCR parts; each client is created through the
 * factory on first use and kept in a field. Problems are gathered as strings and returned to the
 * caller instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock.BuildStockItemFactory;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.ReferenceDataService;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock
{
	public class StockRemovalDeclarationBuilder : IStockRemovalDeclarationBuilder
	{
		public StockRemovalDeclarationBuilder(ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory,
			IRemovalRevenueBuilder removalRevenueBuilder, IVbuDeclarationBuilder vbuDeclarationBuilder, IStockRemovalCdsDeclarationItemBuilderFactory itemBuilderFactory)
		{
			m_LookupService = lookupService;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_ServiceClientFactory = serviceClientFactory;
			m_ItemBuilderFactory = itemBuilderFactory;
			m_RemovalRevenueBuilder = removalRevenueBuilder;
			m_VbuDeclarationBuilder = vbuDeclarationBuilder;
		}

		/// <summary>
		/// Returns the list of build errors; an empty list means every step that reports errors
		/// succeeded. The declaration is changed in place. Its InternalDeclarationType must already
		/// be set, because several steps dereference it. Items must be non-empty and the first item
		/// must have at least one associated removal, or First throws before anything is set.
		/// </summary>
		public IList<string> BuildDeclaration(ICdsDeclaration declarationToPopulate, IStockRecord stockRecord, IList<IRemovalCdsDeclarationItem> items, IAuthorisation authorisation, IBadgeLookup badgeLookup)
		{
			var errors = new List<string>();
			// The first removal of the first item stands in for the whole removal: it supplies the
			// importer, destination, currency, acceptance date and the CLE document date.
			IStockRemoval firstRemoval = items.First().AssociatedRemovals.First();
			Logger.Debug(x => x.Message("Building CDS Declaration related stock header with Stock Number: [{0}]", stockRecord.StockNumber));

			// The badge code is a prefix of the local reference number, so a missing badge code
			// ends the build early. Only the badge error is returned, and nothing after this point
			// is set.
			declarationToPopulate.BadgeCode = BuildDeclarationBadgeCode(badgeLookup, errors);
			if (declarationToPopulate.BadgeCode == null)
				return errors;

			declarationToPopulate.LocalReferenceNumber = GetNextLocalReferenceNumber(declarationToPopulate.BadgeCode);

			declarationToPopulate.DeclarationType = GetDeclarationType(declarationToPopulate);
			declarationToPopulate.AcceptanceDate = GetAcceptanceDate(declarationToPopulate, firstRemoval);
			declarationToPopulate.TraderReference = stockRecord.StockDeclaration.TraderReference;

			Logger.Debug(x => x.Message("About to map Exporter from stock declaration"));
			declarationToPopulate.Exporter = MapCdsDeclarationPartyFromStockParty(stockRecord.StockDeclaration.Consignor);
			Logger.Debug(x => x.Message("About to map Importer from stock item owner"));
			// A removal customer takes priority over the stock item's owner as the importer.
			var importer = firstRemoval.Customer ?? firstRemoval.StockItem.Owner;
			declarationToPopulate.Importer = MapCdsDeclarationPartyFromStockParty(importer);
			// Null is stored when no pieces were removed; see NumberOfPiecesRemoved.
			declarationToPopulate.TotalPackages = NumberOfPiecesRemoved(items);

			// The representation is only overwritten when one can be found. Otherwise any value
			// already on the declaration is kept.
			var representation = GetRepresentation(stockRecord.StockDeclaration, declarationToPopulate.Importer);
			if (representation != null)
				declarationToPopulate.Representation = representation.Value;
			declarationToPopulate.DispatchCountry = stockRecord.StockDeclaration.DispatchCountry?.IsoCode;
			declarationToPopulate.DestinationCountry = firstRemoval.Destination?.IsoCode;
			declarationToPopulate.TransportCountryAtBorder = stockRecord.StockDeclaration.TransportCountry?.IsoCode;
			declarationToPopulate.BorderTransportMode = GetBorderTransportMode(stockRecord.StockDeclaration.BorderTransportMode);
			declarationToPopulate.NatureOfTransaction = stockRecord.StockDeclaration.AssociatedStockDeclaration?.NatureOfTransaction;
			PopulateDeliveryTerms(declarationToPopulate, stockRecord.StockDeclaration);
			declarationToPopulate.InvoiceCurrency = firstRemoval.StockItem.AssociatedStockItem?.Currency;

			// Invoice totals are filled before the item builders run, and their errors are added
			// to the same list.
			var revenueErrors = m_RemovalRevenueBuilder.PopulateInvoiceTotal(declarationToPopulate, stockRecord, items);
			errors.AddRange(revenueErrors);

			declarationToPopulate.GoodsLocationDetail = GetGoodsLocation(authorisation);
			// The goods location country, type and qualifier are fixed for every declaration built
			// here. Only the detail depends on the authorisation.
			declarationToPopulate.GoodsLocationCountry = "GB";
			declarationToPopulate.GoodsLocationType = "B";
			declarationToPopulate.GoodsLocationQualifier = "Y";
			declarationToPopulate.WarehouseIdentity = stockRecord.WarehouseAuthorisationLookup?.WarehouseAuthorisation;
			declarationToPopulate.WarehouseSite = stockRecord.WarehouseSiteLookup?.ShortCode;

			// With no authorisation the premises lookup is skipped. A missing or empty supervising
			// office code leaves the existing SupervisingOffice untouched.
			var premisesLookup = authorisation == null ? null : m_LookupService.GetSingleLookup<IWarehousePremisesLookup>("Code = '{0}'", authorisation.WarehouseAuthorisation);
			var supervisingOffice = premisesLookup?.CdsSupervisingOfficeCode;
			if (!string.IsNullOrEmpty(supervisingOffice))
				declarationToPopulate.SupervisingOffice = supervisingOffice;

			Logger.Debug(x => x.Message("About to populate AuthorisationHolders"));
			PopulateAuthorisationHolders(declarationToPopulate, authorisation);
			Logger.Debug(x => x.Message("About to populate Header PreviousDocuments"));
			// Header previous documents may add errors, such as a missing DUCR, but the build
			// carries on to the items.
			PopulateHeaderPreviousDocuments(declarationToPopulate, stockRecord, firstRemoval, errors);
			BuildUpItems(stockRecord, authorisation, items, declarationToPopulate);
			// Gross mass is summed over the removals of every stock item in the record, not only
			// the removals attached to the items passed in. A removal with no mass counts as zero,
			// and a record with no stock items gives null.
			declarationToPopulate.GrossMass = stockRecord.StockItems?.Sum(x => x.StockRemovals?.Sum(y => y.GrossMass ?? decimal.Zero));

			// Value build-up runs last, after the items and header totals have been populated.
			var vbuBuildErrors = m_VbuDeclarationBuilder.PopulateValueBuildUp(declarationToPopulate, stockRecord, items);
			errors.AddRange(vbuBuildErrors);

			return errors;
		}

		/// <summary>
		/// Copies name, address, country ISO code, EORI and account id into a new declaration
		/// party. The account id is later used to fetch CRM representation defaults. A null party
		/// only logs a warning and leaves the party null on the declaration.
		/// </summary>
		private ICdsDeclarationParty MapCdsDeclarationPartyFromStockParty(IStockParty party)
		{
			if (party == null)
			{
				Logger.Warn(x => x.Message("Stock party was not set. Unable to map stock party to CDS Declaration"));
				return null;
			}

			var mappedCdsDeclarationParty = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			mappedCdsDeclarationParty.AssociatedAccountId = party.AccountId;
			mappedCdsDeclarationParty.Name = party.Name;
			mappedCdsDeclarationParty.City = party.City;
			mappedCdsDeclarationParty.Street = party.Street;
			mappedCdsDeclarationParty.PostCode = party.PostCode;
			mappedCdsDeclarationParty.Country = party.Country?.IsoCode;
			mappedCdsDeclarationParty.IdentificationNumber = party.Eori;
			return mappedCdsDeclarationParty;
		}

		/// <summary>
		/// Sums removal quantities across all items and rounds up to a whole package count. For
		/// example, quantities 1.5 and 2.25 give 3.75, which becomes 4. A total of zero returns
		/// null, not 0.
		/// </summary>
		private int? NumberOfPiecesRemoved(IList<IRemovalCdsDeclarationItem> items)
		{
			var totalPackages = items.Sum(removalCdsDeclarationItem =>
				removalCdsDeclarationItem.AssociatedRemovals.Sum(associatedRemoval => associatedRemoval.Quantity));

			if (totalPackages == decimal.Zero)
				return null;

			return Convert.ToInt32(Math.Ceiling(totalPackages));
		}

		private DateTime? GetAcceptanceDate(ICdsDeclaration declarationToPopulate, IStockRemoval firstRemoval)
		{
			// An acceptance date, taken from the first removal's date of removal, is set only for
			// the one fixed internal declaration type id; every other type gets null.
			return declarationToPopulate.InternalDeclarationType.Id.Equals(Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83")) ? (DateTime?)firstRemoval.DateOfRemoval : null;
		}

		/// <summary>
		/// Builds "CW" followed by the warehouse authorisation with its first character dropped.
		/// For example, "AB12345" becomes "CWB12345". A null authorisation, or one shorter than two
		/// characters, gives null because Substring(1) needs something after the first character.
		/// </summary>
		private string GetGoodsLocation(IAuthorisation authorisation)
		{
			if (authorisation == null || string.IsNullOrEmpty(authorisation.WarehouseAuthorisation) || authorisation.WarehouseAuthorisation.Length < 2)
				return null;

			return string.Format("CW{0}", authorisation.WarehouseAuthorisation.Substring(1));
		}

		/// <summary>
		/// Delivery terms come from the associated stock declaration when its terms are non-empty.
		/// A named location is preferred, otherwise the location code fills the UN location field,
		/// which may be null. Without terms, placeholder terms and location are written so the
		/// field is never left empty.
		/// </summary>
		private void PopulateDeliveryTerms(ICdsDeclaration declarationToPopulate, IStockRecordDeclaration stockDeclaration)
		{
			if (stockDeclaration.AssociatedStockDeclaration != null && !string.IsNullOrEmpty(stockDeclaration.AssociatedStockDeclaration.DeliveryTerms))
			{
				declarationToPopulate.DeliveryTerms = stockDeclaration.AssociatedStockDeclaration.DeliveryTerms;
				if (!string.IsNullOrEmpty(stockDeclaration.AssociatedStockDeclaration.DeliveryTermsLocation))
					declarationToPopulate.DeliveryTermsLocation = stockDeclaration.AssociatedStockDeclaration.DeliveryTermsLocation;
				else
					declarationToPopulate.DeliveryTermsUnLocation = stockDeclaration.AssociatedStockDeclaration.DeliveryTermsLocode;
			}
			else
			{
				declarationToPopulate.DeliveryTerms = "XXX";
				declarationToPopulate.DeliveryTermsLocation = "GBUNAVAILABLE";
			}
		}

		/// <summary>
		/// The transport mode lookup code is numeric text. A missing, empty or non-numeric code
		/// yields null instead of throwing.
		/// </summary>
		private int? GetBorderTransportMode(ITransportModeLookup stockDeclarationBorderTransportMode)
		{
			if (stockDeclarationBorderTransportMode == null || string.IsNullOrEmpty(stockDeclarationBorderTransportMode.Code))
				return null;

			if (int.TryParse(stockDeclarationBorderTransportMode.Code, out var parsed))
				return parsed;
			return null;
		}

		/// <summary>
		/// A numeric representation on the stock declaration wins. Otherwise the CRM declaration
		/// default for the importer's account is used, which needs both an importer and an account
		/// id.
		/// </summary>
		private int? GetRepresentation(IStockRecordDeclaration stockDeclaration, ICdsDeclarationParty importer)
		{
			if (stockDeclaration?.Representation != null && 
				!string.IsNullOrEmpty(stockDeclaration.Representation.Value) && 
				int.TryParse(stockDeclaration.Representation.Value, out var representationIntCode))
					return representationIntCode;

			if (importer == null)
				return null;

			var cdsCrmDeclarationDefault = GetCdsCrmDeclarationDefault(importer.AssociatedAccountId);
			return cdsCrmDeclarationDefault?.Representation?.Code;
		}

		private ICdsCrmDeclarationDefault GetCdsCrmDeclarationDefault(Guid? accountId)
		{
			if (accountId == null)
				return null;

			var accountIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountId.Value);
			// This is a remote call through the lazily created CDS declaration service client.
			return CdsDeclarationServiceClient.GetCrmDeclarationDefault(accountIdentifier);
		}

		/// <summary>
		/// The reference is the badge code, then today's local date as yyMMdd, then the next serial
		/// number left-padded with zeros to ten digits. For example, serial 42 becomes
		/// "0000000042". Each call draws a new serial, even if the build later returns errors.
		/// </summary>
		private string GetNextLocalReferenceNumber(string badgeCode)
		{
			var nextNumber = ReferenceDataServiceClient.GetNextNumberByKey("serial:\\\\cdsDeclaration\\lrn");
			var localReferenceNumber = string.Format("{0}{1:yyMMdd}", badgeCode, DateTime.Now) + string.Format("{0}", nextNumber.ToString().PadLeft(10, '0'));
			Logger.Debug(x => x.Message("LocalReferenceNumber has been set for this declaration as: [{0}]", localReferenceNumber));
			return localReferenceNumber;
		}

		private void BuildUpItems(IStockRecord stockRecord, IAuthorisation authorisation, IList<IRemovalCdsDeclarationItem> items, ICdsDeclaration declarationToPopulate)
		{
			Logger.Debug(x => x.Message("About to invoke item builder factory to get CDS declaration item builders"));
			// The builder list is fetched once and reused for every item. Builders run in the
			// order the factory returns them, per item.
			var itemBuilders = m_ItemBuilderFactory.GetCdsDeclarationItemBuilders();
			foreach (var removalCdsDeclarationItem in items)
			{
				Logger.Debug(x => x.Message("Invoking item builders for item number: [{0}]", removalCdsDeclarationItem.CdsDeclarationItem.ItemNumber));
				foreach (var itemBuilder in itemBuilders)
				{
					if (ShouldInvokeItemBuilder(itemBuilder, declarationToPopulate))
						itemBuilder.PopulateItem(removalCdsDeclarationItem, stockRecord, authorisation);
				}
			}
		}

		/// <summary>
		/// Only the tax line builder is gated. Every other builder always runs.
		/// </summary>
		private bool ShouldInvokeItemBuilder(IStockRemovalCdsDeclarationItemBuilder itemBuilder, ICdsDeclaration declarationToPopulate)
		{
			Logger.Debug(x => x.Message("About to determine if the StockRemovalCdsDeclarationItemBuilder should be invoked"));
			if (itemBuilder is TaxLineDeclarationItemBuilder)
				return ShouldInvokeTaxlineItemBuilder(declarationToPopulate);

			return true;
		}

		/// <summary>
		/// Tax lines are only built when a first deferment is present on the declaration as it
		/// stands at this point in BuildDeclaration.
		/// </summary>
		private static bool ShouldInvokeTaxlineItemBuilder(ICdsDeclaration declarationToPopulate)
		{
			Logger.Debug(x => x.Message("About to determine if the TaxLineDeclarationItemBuilder should be invoked"));
			if (string.IsNullOrEmpty(declarationToPopulate.FirstDeferment))
			{
				Logger.Debug(x => x.Message("First deferement is not populated. Should not invoke taxline builder"));
				return false;
			}
			Logger.Debug(x => x.Message("First deferement is populated. Should invoke taxline builder"));
			return true;
		}

		/// <summary>
		/// The warehouse type picks the holder code (CWP, CW1 or CW2), and the warehouse operator
		/// EORI is the identifier. Other warehouse types add nothing. For the fixed internal
		/// declaration type, an EIR holder is also added from the primary CDS declarant when that
		/// declarant has an EORI.
		/// </summary>
		private void PopulateAuthorisationHolders(ICdsDeclaration declarationToPopulate, IAuthorisation authorisation)
		{
			if (authorisation != null)
			{
				var warehouseOperatorEori = authorisation.WarehouseOperatorEori;

				if (authorisation.WarehouseType == WarehouseType.NotApplicable)
					UpsertDeclarationAuthorisationHolder(declarationToPopulate, "CWP", warehouseOperatorEori);
				if (authorisation.WarehouseType == WarehouseType.TypeOne)
					UpsertDeclarationAuthorisationHolder(declarationToPopulate, "CW1", warehouseOperatorEori);
				if (authorisation.WarehouseType == WarehouseType.TypeTwo)
					UpsertDeclarationAuthorisationHolder(declarationToPopulate, "CW2", warehouseOperatorEori);
			}

			if (declarationToPopulate.InternalDeclarationType.Id.Equals(Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83")))
			{
				var primaryCdsDeclarant = CrmServiceClient.GetPrimaryCdsDeclarant();
				if (primaryCdsDeclarant != null && !string.IsNullOrEmpty(primaryCdsDeclarant.Eori))
				{
					UpsertDeclarationAuthorisationHolder(declarationToPopulate, "EIR", primaryCdsDeclarant.Eori);
				}
			}
		}

		/// <summary>
		/// Holders are keyed by code. An existing holder only gets its identifier replaced, so
		/// repeated builds do not create duplicates. A new holder is ordered after the current
		/// highest order, starting at 1 when the list is empty.
		/// </summary>
		private void UpsertDeclarationAuthorisationHolder(ICdsDeclaration declarationToPopulate, string code, string identifier)
		{
			var existingAuthorisationHolder = GetExistingAuthorisationHolder(declarationToPopulate.AuthorisationHolders, code);
			if (existingAuthorisationHolder != null)
			{
				existingAuthorisationHolder.Identifier = identifier;
			}
			else
			{
				var authorisationHolder = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAuthorisationHolder>();
				authorisationHolder.Identifier = identifier;
				authorisationHolder.Code = code;
				authorisationHolder.Order = declarationToPopulate.AuthorisationHolders.Select(x => x.Order).DefaultIfEmpty(0).Max() + 1;
				declarationToPopulate.AuthorisationHolders.Add(authorisationHolder);
			}
		}

		private ICdsAuthorisationHolder GetExistingAuthorisationHolder(IList<ICdsAuthorisationHolder> authorisationHolders, string code)
		{
			// The code comparison is ordinal and case-sensitive.
			return authorisationHolders.FirstOrDefault(x => code.Equals(x.Code));
		}

		/// <summary>
		/// DCR and DCS documents are always attempted. A CLE document is added only for the fixed
		/// internal declaration type.
		/// </summary>
		private void PopulateHeaderPreviousDocuments(ICdsDeclaration declarationToPopulate, IStockRecord stockRecord, IStockRemoval firstRemoval, IList<string> buildErrors)
		{
			UpsertDeclarationUcrAndPartPreviousDocuments(declarationToPopulate, stockRecord, buildErrors);

			if (declarationToPopulate.InternalDeclarationType.Id.Equals(Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83")))
				UpsertCleHeaderPreviousDocument(declarationToPopulate, firstRemoval);
		}

		private void UpsertCleHeaderPreviousDocument(ICdsDeclaration declarationToPopulate, IStockRemoval firstRemoval)
		{
			var removalDate = firstRemoval.DateOfRemoval;

			// CLE is matched by type alone, ignoring case and category, unlike DCR and DCS, which
			// match on category and type.
			var existingCleDocument = declarationToPopulate.PreviousDocuments.FirstOrDefault(x => "CLE".Equals(x.Type, StringComparison.OrdinalIgnoreCase));
			if (existingCleDocument != null)
			{
				Logger.Debug(x => x.Message("Updating existing CLE header previous document with removal date: [{0}]", removalDate));
				// The reference is the removal date as yyyyMMdd, eight digits.
				existingCleDocument.Reference = removalDate.ToString("yyyyMMdd");
			}
			else
			{
				var cleDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
				cleDocument.Category = "Y";
				cleDocument.Type = "CLE";
				cleDocument.Reference = removalDate.ToString("yyyyMMdd");
				// The new document is ordered one past the highest existing order, or 1 when there
				// are none.
				cleDocument.Order = declarationToPopulate.PreviousDocuments.Select(x => x.Order).DefaultIfEmpty(0).Max() + 1;
				declarationToPopulate.PreviousDocuments.Add(cleDocument);
			}
		}

		private void UpsertDeclarationUcrAndPartPreviousDocuments(ICdsDeclaration declarationToPopulate, IStockRecord stockRecord, IList<string> buildErrors)
		{
			// The fixed internal declaration type uses category Y; every other type uses Z. The
			// DCR and DCS lookups depend on this category, so a change here creates new documents
			// instead of updating existing ones.
			var previousDocumentCategory = declarationToPopulate.InternalDeclarationType.Id.Equals(Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83")) ? "Y" : "Z";
			Logger.Debug(x => x.Message("Determined that previous document categories for DUCR type4"));

			// Without a linked declaration id, the DUCR comes from the stock declaration and the
			// part number from the customs warehousing service. Either one missing adds an error
			// and leaves the DCR and DCS documents unwritten.
			if (stockRecord.StockDeclaration.DeclarationId == null)
			{
				var stockDeclarationDucr = stockRecord.StockDeclaration.DeclarationUcr?.Trim();
				if (string.IsNullOrEmpty(stockDeclarationDucr))
				{
					buildErrors.Add("Stock declaration contains no Declaration UCR");
					return;
				}

				Logger.Debug(x => x.Message("No CHIEF declaration exists against stock declaration. Attempting to get next part number from Customs Warehousing service"));
				var nextPartNumber = CustomsWarehousingServiceClient.GetNextDeclarationUcrPartForNonChiefStockDeclaration(stockDeclarationDucr);
				Logger.Debug(x => x.Message("Next part number to assign to DUCR matching: {0} is {1}", stockDeclarationDucr, nextPartNumber));
				if (string.IsNullOrEmpty(nextPartNumber))
				{
					buildErrors.Add("Could not determine declaration UCR part number to use for declaration.");
					return;
				}

				UpsertDeclarationUcrPreviousDocument(declarationToPopulate, stockDeclarationDucr, previousDocumentCategory);
				UpsertDeclarationUcrPartPreviousDocument(declarationToPopulate, nextPartNumber, previousDocumentCategory);
			}
			else
			{
				var declarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(stockRecord.StockDeclaration.DeclarationId.Value);
				var declarationUcr = DeclarationServiceClient.GetDucrForOutOfWarehouseDeclaration(declarationIdentifier);
				// The DUCR is split at its first slash into an upper-cased base and a part. For
				// example, "abc/002" gives "ABC" and "002". Without a slash, the whole value is
				// the base and the part defaults to "001".
				var declarationUcrBase = declarationUcr.Contains("/") ? declarationUcr.Substring(0, declarationUcr.IndexOf('/')).ToUpper() : declarationUcr.ToUpper();
				var declarationUcrPart = declarationUcr.Contains("/") ? declarationUcr.Substring(declarationUcr.IndexOf('/') + 1) : "001";
				UpsertDeclarationUcrPreviousDocument(declarationToPopulate, declarationUcrBase, previousDocumentCategory);
				UpsertDeclarationUcrPartPreviousDocument(declarationToPopulate, declarationUcrPart, previousDocumentCategory);
			}
		}

		/// <summary>
		/// This upserts the single DCR document for the category, storing the DUCR upper-cased
		/// whether it is updated or newly added.
		/// </summary>
		private void UpsertDeclarationUcrPreviousDocument(ICdsDeclaration declarationToPopulate, string declarationDucr, string previousDocumentCategory)
		{
			var previousDocumentsDucrEntry = GetExistingPreviousDocument(declarationToPopulate.PreviousDocuments, previousDocumentCategory, "DCR");
			if (previousDocumentsDucrEntry != null)
				previousDocumentsDucrEntry.Reference = declarationDucr.ToUpper();
			else
			{
				var headerPreviousDocumentDucr = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
				headerPreviousDocumentDucr.Category = previousDocumentCategory;
				headerPreviousDocumentDucr.Type = "DCR";
				headerPreviousDocumentDucr.Reference = declarationDucr.ToUpper();
				headerPreviousDocumentDucr.Order = declarationToPopulate.PreviousDocuments.Select(x => x.Order).DefaultIfEmpty(0).Max() + 1;
				declarationToPopulate.PreviousDocuments.Add(headerPreviousDocumentDucr);
			}
		}

		private ICdsPreviousDocument GetExistingPreviousDocument(IList<ICdsPreviousDocument> previousDocuments, string category, string type)
		{
			// Category and type are both compared ordinally and case-sensitively.
			return previousDocuments.FirstOrDefault(x => category.Equals(x.Category) && type.Equals(x.Type));
		}

		/// <summary>
		/// This upserts the single DCS document for the category. The part number is stored as
		/// given, with no case change.
		/// </summary>
		private void UpsertDeclarationUcrPartPreviousDocument(ICdsDeclaration declarationToPopulate, string partNumber, string previousDocumentCategory)
		{
			var previousDocumentsPartEntry = GetExistingPreviousDocument(declarationToPopulate.PreviousDocuments, previousDocumentCategory, "DCS");
			if (previousDocumentsPartEntry != null)
				previousDocumentsPartEntry.Reference = partNumber;
			else
			{
				var headerPreviousDocumentDucrPart = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
				headerPreviousDocumentDucrPart.Category = previousDocumentCategory;
				headerPreviousDocumentDucrPart.Type = "DCS";
				headerPreviousDocumentDucrPart.Reference = partNumber;
				headerPreviousDocumentDucrPart.Order = declarationToPopulate.PreviousDocuments.Select(x => x.Order).DefaultIfEmpty(0).Max() + 1;
				declarationToPopulate.PreviousDocuments.Add(headerPreviousDocumentDucrPart);
			}
		}

		/// <summary>
		/// The party is the customer of the first removal that has one, falling back to the item's
		/// owner. A null item or null removal list flows through to the owner or null.
		/// </summary>
		private ICdsDeclarationParty MapCdsDeclarationPartyFromStockParty(IStockRecordItem stockRecordItem)
		{
			var party = stockRecordItem?.StockRemovals?.FirstOrDefault(x => x.Customer != null)?.Customer ?? stockRecordItem?.Owner;

			if (party == null)
			{
				Logger.Warn(x => x.Message("Unable to determine removal party from either Removal customer or Owner. Unable to map stock party to CDS Declaration"));
				return null;
			}

			var mappedCdsDeclarationParty = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
			mappedCdsDeclarationParty.AssociatedAccountId = party.AccountId;
			mappedCdsDeclarationParty.Name = party.Name;
			mappedCdsDeclarationParty.City = party.City;
			mappedCdsDeclarationParty.Street = party.Street;
			mappedCdsDeclarationParty.PostCode = party.PostCode;
			mappedCdsDeclarationParty.Country = party.Country?.IsoCode;
			mappedCdsDeclarationParty.IdentificationNumber = party.Eori;
			return mappedCdsDeclarationParty;
		}

		private static string GetDeclarationType(ICdsDeclaration declarationToPopulate)
		{
			// The fixed internal declaration type gives "IMZ"; every other type gives "IMA".
			var declarationType = declarationToPopulate.InternalDeclarationType.Id.Equals(Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83")) ? "IMZ" : "IMA";
			Logger.Debug(x => x.Message("Determined that CDS Declaration type should be: [{0}]", declarationType));
			return declarationType;
		}

		/// <summary>
		/// The badge code is the lookup's role followed by a location code. The location code comes
		/// from the first non-empty of the lookup's ChiefCode and IataPortCode, or else from
		/// characters three to five of the lookup's Code. For example, Code "ABCDE" gives "CDE", so
		/// that Code must be at least five characters long. A missing location adds an error and
		/// returns null, which stops BuildDeclaration.
		/// </summary>
		private string BuildDeclarationBadgeCode(IBadgeLookup badgeLookup, IList<string> errors)
		{
			Logger.Debug(x => x.Message("Fetching badge location from lookup service for UnLocationID: [{0}]", badgeLookup.UnLocationId));
			var badgeLocation = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", badgeLookup.UnLocationId);
			if (badgeLocation == null)
			{
				Logger.Error(x => x.Message("Badge location with UnLocationID: [{0}] was not found", badgeLookup.UnLocationId));
				errors.Add("Unable to determine badge location");
				return null;
			}

			string badgeLocationCode;
			if (!string.IsNullOrEmpty(badgeLocation.ChiefCode))
			{
				Logger.Debug(x => x.Message("Badge location will be set from CHIEF code: [{0}]", badgeLocation.ChiefCode));
				badgeLocationCode = badgeLocation.ChiefCode;
			}
			else if (!string.IsNullOrEmpty(badgeLocation.IataPortCode))
			{
				Logger.Debug(x => x.Message("Badge location will be set from IATA port code: [{0}]", badgeLocation.IataPortCode));
				badgeLocationCode = badgeLocation.IataPortCode;
			}
			else
			{
				Logger.Debug(x => x.Message("Badge location will be set from Code: [{0}]", badgeLocation.Code));
				badgeLocationCode = badgeLocation.Code.Substring(2, 3);
			}

			var badgeCode = string.Format("{0}{1}", badgeLookup.Role, badgeLocationCode);
			Logger.Debug(x => x.Message("Badge code has been set to [{0}]", badgeCode));
			return badgeCode;
		}

		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly IStockRemovalCdsDeclarationItemBuilderFactory m_ItemBuilderFactory;

		/// <summary>
		/// The declaration service client is created on first use and reused afterwards. The other
		/// client properties below follow the same pattern.
		/// </summary>
		private IDeclarationServiceClient DeclarationServiceClient => m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>());

		private IDeclarationServiceClient m_DeclarationServiceClient;

		private readonly IRemovalRevenueBuilder m_RemovalRevenueBuilder;
		private readonly IVbuDeclarationBuilder m_VbuDeclarationBuilder;
		private ICustomsWarehousingServiceClient m_CustomsWarehousingServiceClient;
		private IReferenceDataServiceClient m_ReferenceDataServiceClient;

		private ICustomsWarehousingServiceClient CustomsWarehousingServiceClient
			=> m_CustomsWarehousingServiceClient ?? (m_CustomsWarehousingServiceClient = m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>());

		private IReferenceDataServiceClient ReferenceDataServiceClient
			=> m_ReferenceDataServiceClient ?? (m_ReferenceDataServiceClient = m_ServiceClientFactory.GetServiceClient<IReferenceDataServiceClient>());

		private ICdsDeclarationServiceClient CdsDeclarationServiceClient => m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
		private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

		private ICrmServiceClient CrmServiceClient => m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>());
		private ICrmServiceClient m_CrmServiceClient;

		/// <summary>
		/// The logger is shared by every instance and named after this class's type.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
	}
}
