/*
 * Loads one Declaration through a PersistenceManager, either by a ducr with an optional part
 * number or by a master ucr, and copies it into a tree of private data objects that callers see
 * only through the contract interfaces. Each public lookup builds an RdbQuery with a SadHeader
 * subquery and eager spans, fetches a single entity, returns null when nothing matches, and then
 * fills a GbDeclaration from the declaration's own columns. MapSadHeader drives the rest: header
 * fields, parties, value build-up, items with their taxlines, and finally the latest ACC or ERR
 * response with its acceptance and error details. Most copying uses ValueInjecter's InjectFrom for
 * properties whose names and types match. Explicit assignments follow it for properties whose
 * names differ in casing or spelling, or whose types differ.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using Omu.ValueInjecter;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using CYRETIX.Common.Logging;
	using CYRETIX.Sequoia.DataProvider.Contracts.Model;
	using System.Linq;

	/// <summary>
	/// Uses Devforce to get a Declaration
	/// </summary>
	internal class GetGbDeclarationImpl
	{
		/// <summary>
		/// Each Debug call passes a lambda, so building the message text is left to the logging
		/// service rather than done up front.
		/// </summary>
		private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		#region IGetDeclarationImpl Implementation

		/// <summary>
		/// Gets a declaration using a Ducr and DucrPartNumber.
		/// </summary>
		/// <param name="ducr">The ducr.</param>
		/// <param name="ducrPartNumber">The ducr part number.</param>
		/// <returns>Declaration Data Model.</returns>
		internal IGbDeclarationData GetGbDeclaration(PersistenceManager persistenceManager, string ducr, string ducrPartNumber)
		{
			// Get the Declaration from the DB.
			var declaration = persistenceManager.GetEntity<Declaration>(GetDeclarationQuery(ducr, ducrPartNumber));

			// Check to see if the query returned an entity.
			if (declaration == null || declaration.IsNullEntity)
			{
				// Log that no data was found.
				m_Logger.Debug(x => x.Message("No matching Declaration found for [{0}]", string.IsNullOrEmpty(ducrPartNumber) ? ducr : string.Format("{0} - {1}", ducr, ducrPartNumber)));

				// The check covers both a null reference and a null-entity placeholder. Callers
				// get null rather than an empty object, and no header mapping runs.
				return null;
			}

			// No point in logging if data wasn't found.
			m_Logger.Debug(x => x.Message("Mapping Declaration ID [{0}]", declaration.DeclarationID));

			// Create the data object.
			var data = new GbDeclaration
			{
				DeclarationId = declaration.DeclarationID,
				CreatedBy = declaration.CreatedBy,
				CreatedOn = declaration.CreatedOn,
				ModifiedBy = declaration.ModifiedBy,
				ModifiedOn = declaration.ModifiedOn,
				DeclarationStatus = !declaration.DeclarationStatus.IsNullEntity ? declaration.DeclarationStatus.Description : string.Empty,
				DeclarationTypeId = declaration.DeclarationType.DeclarationTypeID,
			};

			// Runs after the initializer and fills the same object in place. Any SadHeader
			// property with the same name and type as one set above would overwrite it through
			// InjectFrom.
			MapSadHeader(data, declaration.SadHeader);

			// The caller receives the interface; the concrete GbDeclaration type stays private to
			// this class.
			return data;
		}

		/// <summary>
		/// Gets a declaration using a master ducr.
		/// </summary>
		/// <param name="masterUcr">The master ucr.</param>
		/// <returns>Declaration Data Model.</returns>
		public IGbDeclarationData GetGbDeclarationByMasterUcr(PersistenceManager persistenceManager, string masterUcr)
		{
			// Get the Declaration from the DB.
			var declaration = persistenceManager.GetEntity<Declaration>(GetDeclarationByMucrQuery(masterUcr));

			// Check to see if the query returned an entity.
			if (declaration == null || declaration.IsNullEntity)
			{
				// Log that no data was found.
				m_Logger.Debug(x => x.Message("No matching Declaration found for [{0}]", masterUcr));

				// Same not-found rule as the ducr lookup: a null result with only a debug message.
				return null;
			}

			// No point in logging if data wasn't found.
			m_Logger.Debug(x => x.Message("Mapping Declaration ID [{0}]", declaration.DeclarationID));

			// Create the data object.
			var data = new GbDeclaration
			{
				DeclarationId = declaration.DeclarationID,
				CreatedBy = declaration.CreatedBy,
				CreatedOn = declaration.CreatedOn,
				ModifiedBy = declaration.ModifiedBy,
				ModifiedOn = declaration.ModifiedOn,
				DeclarationStatus = !declaration.DeclarationStatus.IsNullEntity ? declaration.DeclarationStatus.Description : string.Empty,
				DeclarationTypeId = declaration.DeclarationType.DeclarationTypeID
			};

			// From here on the mapping is identical to GetGbDeclaration, so both lookups return
			// the same shape of result.
			MapSadHeader(data, declaration.SadHeader);

			// Null was already returned above for a missing declaration, so a returned object has
			// always passed through MapSadHeader.
			return data;
		}

		#endregion

		/// <summary>
		/// Copies header data in a fixed order: a bulk InjectFrom first, then explicit copies for
		/// properties InjectFrom cannot match, then the nested objects. The explicit steps must
		/// come after the injection so that their values replace anything it copied.
		/// </summary>
		private void MapSadHeader(IGbDeclarationData gbDeclaration, SadHeader sadHeader)
		{
			gbDeclaration.InjectFrom(sadHeader);

			// The entity column is spelled DeclartionUcrPartNumber, so name matching cannot link
			// it to DeclarationUcrPartNumber and it is copied by hand.
			gbDeclaration.DeclarationUcrPartNumber = sadHeader.DeclartionUcrPartNumber;
			// ID versus Id casing keeps this property from being matched by name, hence the manual
			// copy.
			gbDeclaration.InvoiceAmountCurrencyId = sadHeader.InvoiceAmountCurrencyID;

			// Each prefix is copied only when the entity's value is not a business-object null;
			// otherwise the target property is left as it was.
			if (!sadHeader.FirstDanPrefix.IsBusinessObjectNull()) gbDeclaration.FirstDefermentPrefix = sadHeader.FirstDanPrefix.Value;
			if (!sadHeader.SecondDanPrefix.IsBusinessObjectNull()) gbDeclaration.SecondDefermentPrefix = sadHeader.SecondDanPrefix.Value;
			// BadgeId is a non-nullable Guid, so a missing DeclarantBadgeID leaves it untouched
			// instead of assigning null.
			if (sadHeader.DeclarantBadgeID.HasValue) gbDeclaration.BadgeId = sadHeader.DeclarantBadgeID.Value;
			// Assigned only when present, so a missing source value does not overwrite the
			// property.
			if (sadHeader.TransportModeAtBorderID.HasValue) gbDeclaration.TransportModeAtBorderId = sadHeader.TransportModeAtBorderID.Value;

			// Parties, value build-up and items each write to separate properties of
			// gbDeclaration, so their relative order does not matter.
			MapParties(gbDeclaration, sadHeader);
			MapValueBuildUp(gbDeclaration, sadHeader.ValueBuildup);
			// Items and their taxlines are walked directly; both queries add the SadHeader_Item
			// and Item_Taxline spans so they load with the declaration.
			MapItems(gbDeclaration, sadHeader.Items);

			// Responses are mapped last. They read SadResponses and the persistence manager from
			// the header, not the fields set above.
			MapResponses(gbDeclaration, sadHeader);
		}

		/// <summary>
		/// Each party is mapped independently; a missing party leaves only its own property null.
		/// </summary>
		private void MapParties(IGbDeclarationData gbDeclaration, SadHeader sadHeader)
		{
			gbDeclaration.Consignee = MapConsigneeParty(sadHeader.ConsigneeParty);
			gbDeclaration.Consignor = MapConsignorParty(sadHeader.ConsignorParty);
			gbDeclaration.Declarant = MapDeclarantParty(sadHeader.DeclarantParty);
		}

		/// <summary>
		/// Returns null for a null reference or null entity. Otherwise it returns a
		/// DeclarationParty filled by InjectFrom plus the three ID columns whose casing differs
		/// from the target.
		/// </summary>
		private IDeclarationPartyData MapConsigneeParty(ConsigneeParty declarationParty)
		{
			if (declarationParty == null || declarationParty.IsNullEntity) return null;

			var party = new DeclarationParty();
			party.InjectFrom(declarationParty);

			// PartyID, AccountID and CountryID do not match the Id-cased target names, so they are
			// copied after the injection.
			party.PartyId = declarationParty.PartyID;
			party.AccountId = declarationParty.AccountID;
			party.CountryId = declarationParty.CountryID;

			return party;
		}

		/// <summary>
		/// Same steps as MapConsigneeParty, applied to the consignor entity type.
		/// </summary>
		private IDeclarationPartyData MapConsignorParty(ConsignorParty declarationParty)
		{
			if (declarationParty == null || declarationParty.IsNullEntity) return null;

			var party = new DeclarationParty();
			party.InjectFrom(declarationParty);

			party.PartyId = declarationParty.PartyID;
			party.AccountId = declarationParty.AccountID;
			party.CountryId = declarationParty.CountryID;

			return party;
		}

		/// <summary>
		/// Same steps as MapConsigneeParty, applied to the declarant entity type.
		/// </summary>
		private IDeclarationPartyData MapDeclarantParty(DeclarantParty declarationParty)
		{
			if (declarationParty == null || declarationParty.IsNullEntity) return null;

			var party = new DeclarationParty();
			party.InjectFrom(declarationParty);

			party.PartyId = declarationParty.PartyID;
			party.AccountId = declarationParty.AccountID;
			party.CountryId = declarationParty.CountryID;

			return party;
		}

		/// <summary>
		/// Writes value build-up fields straight onto the declaration object rather than into a
		/// nested object. With no build-up, the nullable fields stay null and ValueBuildUpId stays
		/// Guid.Empty.
		/// </summary>
		private void MapValueBuildUp(IGbDeclarationData gbDeclaration, ValueBuildup vbu)
		{
			// Value Build Up can be null entity.
			if (vbu == null || vbu.IsNullEntity) return;

			// No point in logging if data wasn't found.
			m_Logger.Debug(x => x.Message("Mapping ValueBuildUp ID [{0}]", vbu.ValueBuildupID));

			// Targets the same object as the header injection, so a build-up property whose name
			// and type match a header-level one replaces the header value.
			gbDeclaration.InjectFrom(vbu);

			gbDeclaration.ValueBuildUpId = vbu.ValueBuildupID;
			gbDeclaration.DiscountCurrencyId = vbu.DiscountCurrencyID;

			// Converted only when present, so a missing percent leaves DiscountPercent null;
			// Convert.ToDecimal produces the target's decimal type.
			if (vbu.DiscountPercent.HasValue) gbDeclaration.DiscountPercent = Convert.ToDecimal(vbu.DiscountPercent.Value);

			// These copies differ only in ID versus Id casing, which InjectFrom's name matching
			// does not bridge.
			gbDeclaration.FreightChargeCurrencyId = vbu.FreightChargeCurrencyID;
			gbDeclaration.InsuranceCurrencyId = vbu.InsuranceCurrencyID;
			gbDeclaration.OtherChargesDeductionsCurrencyId = vbu.OtherChargesDeductionsCurrencyID;
			gbDeclaration.VatValueAdjustmentCurrencyId = vbu.VatValueAdjustmentCurrencyID;
			gbDeclaration.ForeignAirportId = vbu.ForeignAirportID;
			gbDeclaration.FreightApportionmentCode = vbu.FreightApportionmentCode;
		}

		/// <summary>
		/// Builds a new list on every call and assigns it even when there are no items. After a
		/// header is mapped, DeclarationItems is therefore an empty list rather than null. Item
		/// order follows the enumeration order of the source collection.
		/// </summary>
		private void MapItems(IGbDeclarationData gbDeclaration, IEnumerable<Item> declarationItems)
		{
			var items = new List<IGbDeclarationItemData>();

			foreach (var itemToMap in declarationItems)
			{
				// No point in logging if data wasn't found.
				m_Logger.Debug(x => x.Message("Mapping Item ID [{0}]", itemToMap.ItemID));

				var item = new GbDeclarationItem();
				// InjectFrom copies only same-name, same-type properties; ItemID and the two
				// numbers converted to decimal are set explicitly afterwards.
				item.InjectFrom(itemToMap);

				item.ItemId = itemToMap.ItemID;

				// Each value is converted only when present, so a missing StatisticalValue or
				// NetMass stays null on the item.
				if (itemToMap.StatisticalValue.HasValue) item.StatisticalValue = Convert.ToDecimal(itemToMap.StatisticalValue.Value);
				if (itemToMap.NetMass.HasValue) item.NetMass = Convert.ToDecimal(itemToMap.NetMass.Value);

				// Taxlines are attached before the item joins the list, so every listed item
				// already carries its TaxLines.
				MapTaxlines(item, itemToMap.Taxlines);

				items.Add(item);
			}

			gbDeclaration.DeclarationItems = items;
		}

		/// <summary>
		/// Skips InjectFrom and assigns every GbTaxline property by hand, mapping names such as
		/// PaymentMethodID to MethodOfPaymentId and RateID to TaxRateId. A new list replaces
		/// TaxLines on each call and is empty when the item has no taxlines.
		/// </summary>
		private void MapTaxlines(IGbDeclarationItemData itemData, IEnumerable<Taxline> itemTaxlines)
		{
			var taxlines = new List<IGbTaxLineData>();

			foreach (var taxlineToMap in itemTaxlines)
			{
				// No point in logging if data wasn't found.
				m_Logger.Debug(x => x.Message("Mapping Taxline ID [{0}]", taxlineToMap.TaxlineID));

				var taxline = new GbTaxline
				{
					GbTaxLineId = taxlineToMap.TaxlineID,
					MethodOfPaymentId = taxlineToMap.PaymentMethodID,
					OverrideCodeId = taxlineToMap.OverrideCodeID,
					TaxRateId = taxlineToMap.RateID,
					TaxTypeId = taxlineToMap.TypeID
				};

				taxlines.Add(taxline);
			}

			itemData.TaxLines = taxlines;
		}

		#region RESPONSE MAPPING

		/// <summary>
		/// Chooses one response to expose: among SadResponses of type ACC or ERR, the one with the
		/// greatest ResponseTime. With no responses, or none of those two types, SadResponse stays
		/// unset. For example, an ACC at 10:00, an ERR at 10:05 and a response of another type at
		/// 10:10 yield the ERR at 10:05. The ACC and ERR rows are looked up through the header's
		/// own persistence manager.
		/// </summary>
		private void MapResponses(IGbDeclarationData gbDeclaration, SadHeader sadHeader)
		{
			// Valid responses are either ACC or ERR.
			if (!sadHeader.SadResponses.Any()) return;

			// Get the latest reponse.
			var latestResponse = sadHeader.SadResponses.Where(
				x => x.TypeOfResponse == ResponseTypeDataRow.ACC(sadHeader.PersistenceManager) || x.TypeOfResponse == ResponseTypeDataRow.ERR(sadHeader.PersistenceManager))
				.OrderByDescending(x => x.ResponseTime).DefaultIfEmpty(null).FirstOrDefault();

			// Check to see if a response was found.
			if (latestResponse == null || latestResponse.IsNullEntity) return;

			// No point in logging if data wasn't found.
			m_Logger.Debug(x => x.Message("Mapping SadResponse ID [{0}]", latestResponse.SadResponseID));

			// Built in a local and attached only at the end.
			var data = new GbSadResponse();

			// Copies the same-name, same-type properties first; the id and response type differ
			// and are set next.
			data.InjectFrom(latestResponse);

			data.GbSadResponseId = latestResponse.SadResponseID;
			// Only the code of the response type is kept, not the type entity itself.
			data.ResponseType = latestResponse.TypeOfResponse.Code;
			// Counts responses of type ACC or OLD across the whole header; the result is true only
			// when exactly one exists. One ACC and no OLD gives 1, so true. An ACC plus an OLD
			// gives 2, so false. Only ERR responses give 0, so false.
			data.IsFirstResponse = sadHeader.SadResponses.Count(
				x => x.TypeOfResponse == ResponseTypeDataRow.ACC(sadHeader.PersistenceManager) || x.TypeOfResponse == ResponseTypeDataRow.OLD(sadHeader.PersistenceManager)) == 1;

			// Only the first acceptance response is mapped. DefaultIfEmpty(null) makes an empty
			// collection yield null, which MapSadAcceptanceResponse treats as nothing to map.
			MapSadAcceptanceResponse(data, latestResponse.SadAcceptanceResponses.DefaultIfEmpty(null).FirstOrDefault());
			// Error responses are mapped for the chosen response whether it is ACC or ERR; with
			// none, ErrorResponses is still an empty list.
			MapErrorResponses(data, latestResponse.SadErrorResponses);

			// Assigned last, so gbDeclaration gains a SadResponse only once it is fully built.
			gbDeclaration.SadResponse = data;
		}

		/// <summary>
		/// Replaces ErrorResponses with a new list and appends one entry per error entity, in
		/// enumeration order.
		/// </summary>
		private void MapErrorResponses(IGbSadResponseData responseData, IEnumerable<SadErrorResponse> sadErrorResponses)
		{
			responseData.ErrorResponses = new List<IGbErrorResponseData>();

			foreach (var sadErrorResponse in sadErrorResponses)
			{
				IGbErrorResponseData errorData = new GbErrorResponseData();
				errorData.InjectFrom(sadErrorResponse);

				// The id, element number and component number are set after the injection so they
				// hold the entity's values whatever InjectFrom matched.
				errorData.SadErrorResponseId = sadErrorResponse.SadErrorResponseID;
				errorData.ElementNumber = sadErrorResponse.ElementNumber;
				errorData.ComponentNumber = sadErrorResponse.ComponentNumber;

				responseData.ErrorResponses.Add(errorData);
			}
		}

		/// <summary>
		/// Fills a GbSadAcceptanceResponse from one acceptance entity and attaches it to
		/// responseData. A null or null-entity input returns early and leaves SadAcceptanceResponse
		/// unset.
		/// </summary>
		private void MapSadAcceptanceResponse(IGbSadResponseData responseData, SadAcceptanceResponse acceptanceResponse)
		{
			// Sad Acceptance Response can be null entity.
			if (acceptanceResponse == null || acceptanceResponse.IsNullEntity) return;

			// No point in logging if data wasn't found.
			m_Logger.Debug(x => x.Message("Mapping SadAcceptanceResponse ID [{0}]", acceptanceResponse.SadAcceptanceResponseID));

			var data = new GbSadAcceptanceResponse();

			data.InjectFrom(acceptanceResponse);

			// Reads the report type's Code and Name directly, so this step relies on ReportType
			// being loaded for the acceptance response.
			data.ReportTypeCode = acceptanceResponse.ReportType.Code;
			data.ReportTypeDescription = acceptanceResponse.ReportType.Name;

			data.SadAcceptanceResponseId = acceptanceResponse.SadAcceptanceResponseID;
			// The entity property is spelled DeclarantTradersIndentity, so InjectFrom cannot match
			// it to DeclarantTraderIdentity.
			data.DeclarantTraderIdentity = acceptanceResponse.DeclarantTradersIndentity;
			data.DeclarationCurrencyId = acceptanceResponse.DeclarationCurrencyID;
			// Each exchange rate is converted only when present, so a missing rate leaves the
			// target null.
			if (acceptanceResponse.DeclarationExchangeRate.HasValue) data.DeclarationExchangeRate = Convert.ToDecimal(acceptanceResponse.DeclarationExchangeRate.Value);
			if (acceptanceResponse.InvoiceDiscountExchangeRate.HasValue) data.InvoiceDiscountExchangeRate = Convert.ToDecimal(acceptanceResponse.InvoiceDiscountExchangeRate.Value);
			data.FreightChargeCurrencyId = acceptanceResponse.FreightChargeCurrencyID;
			if (acceptanceResponse.FreightChargeExchangeRate.HasValue) data.FreightChargeExchangeRate = Convert.ToDecimal(acceptanceResponse.FreightChargeExchangeRate.Value);
			data.GoodsLocationId = acceptanceResponse.GoodsLocationID;
			data.InsuranceCurrencyId = acceptanceResponse.InsuranceCurrencyID;
			if (acceptanceResponse.InsuranceExchangeRate.HasValue) data.InsuranceExchangeRate = Convert.ToDecimal(acceptanceResponse.InsuranceExchangeRate.Value);
			data.InvoiceCurrencyId = acceptanceResponse.InvoiceCurrencyID;
			if (acceptanceResponse.InvoiceExchangeRate.HasValue) data.InvoiceExchangeRate = Convert.ToDecimal(acceptanceResponse.InvoiceExchangeRate.Value);
			data.InvoiceDiscountCurrencyId = acceptanceResponse.InvoiceDiscountCurrencyID;
			data.OtherChargesCurrencyId = acceptanceResponse.OtherChargesCurrencyID;
			if (acceptanceResponse.OtherChargesExchangeRate.HasValue) data.OtherChargesExchangeRate = Convert.ToDecimal(acceptanceResponse.OtherChargesExchangeRate.Value);
			data.ResponseCurrencyId = acceptanceResponse.ResponseCurrencyID;
			// EntryRoute and StatusOfExportEntry take the ID columns directly; the target names
			// drop the ID suffix.
			data.EntryRoute = acceptanceResponse.EntryRouteID;
			data.StatusOfExportEntry = acceptanceResponse.StatusOfExportEntryID;
			data.VatAdjustmentCurrencyId = acceptanceResponse.VatAdjustmentCurrencyID;
			if (acceptanceResponse.VatAdjustmentExchangeRate.HasValue) data.VatAdjustmentExchangeRate = Convert.ToDecimal(acceptanceResponse.VatAdjustmentExchangeRate.Value);
			// The revenue total moves to a differently named property, so name matching cannot
			// copy it.
			data.RevenuePaid = acceptanceResponse.TotalRevenuePaid;
			// The string IcsCode receives the code of the related IcsCode entity.
			data.IcsCode = acceptanceResponse.IcsCode.Code;
			// Null when the acceptance has no warehousing response.
			data.WarehousingResponse = MapWarehousingResponse(acceptanceResponse);

			// Amendment and taxline responses are reached through link entities. Select projects
			// each link to its AmendmentResponse or TaxlineResponse before mapping.
			data.AmendmentResponses = GetAmendmentResponses(acceptanceResponse.AmendmentResponses.Select(x => x.AmendmentResponse));
			data.TaxlineResponses = GetTaxlineResponses(acceptanceResponse.TaxlineResponses.Select(x => x.TaxlineResponse));
			data.AccountingRejections = GetAccountingRejections(acceptanceResponse.AccountingRejections);

			// Item responses are written onto data in place before data is attached.
			MapItemResponses(data, acceptanceResponse.ItemResponses);

			// Attached last, so the response only exposes a fully built acceptance.
			responseData.SadAcceptanceResponse = data;
		}

		/// <summary>
		/// Returns null for a missing or null-entity warehousing response. InjectFrom runs after
		/// the initializer, so it could overwrite the id only if the entity had a property with
		/// that exact name and type.
		/// </summary>
		private IGbDeclarationWarehousingResponseData MapWarehousingResponse(SadAcceptanceResponse acceptanceResponse)
		{
			if (acceptanceResponse.WarehousingResponse == null || acceptanceResponse.WarehousingResponse.IsNullEntity) return null;

			IGbDeclarationWarehousingResponseData data = new GbDeclarationWarehousingResponseData
			{
				WarehousingResponseId = acceptanceResponse.WarehousingResponse.WarehousingResponseID
			};

			data.InjectFrom(acceptanceResponse.WarehousingResponse);

			return data;
		}

		/// <summary>
		/// Returns a fresh list, empty for empty input. The rejection type's code and description
		/// are copied only when the type is not a null entity; otherwise both stay null.
		/// </summary>
		private IList<IGbAccountingRejectionData> GetAccountingRejections(IEnumerable<AccountingRejection> accountingRejections)
		{
			var returnData = new List<IGbAccountingRejectionData>();

			foreach (var accountingRejection in accountingRejections)
			{
				IGbAccountingRejectionData data = new GbAccountingRejectionData
				{
					AccountingRejectionId = accountingRejection.AccountingRejectionID
				};

				// Runs after the initializer, so the explicitly set id stays unless the entity has
				// a property with an identical name and type.
				data.InjectFrom(accountingRejection);

				if (!accountingRejection.AccountingRejectionType.IsNullEntity)
				{
					data.AccountingRejectionTypeCode = accountingRejection.AccountingRejectionType.Code;
					data.AccountingRejectionTypeDescription = accountingRejection.AccountingRejectionType.Description;
				}

				returnData.Add(data);
			}

			return returnData;
		}

		/// <summary>
		/// Sets the ID-cased columns explicitly. Amounts such as TaxRevenue come only from
		/// InjectFrom, so they are filled only when the entity has properties with matching names
		/// and types. Used for both header-level and item-level taxline responses.
		/// </summary>
		private IList<IGbTaxlineResponseData> GetTaxlineResponses(IEnumerable<TaxlineResponse> taxlineResponses)
		{
			var returnData = new List<IGbTaxlineResponseData>();

			foreach (var taxlineResponse in taxlineResponses)
			{
				IGbTaxlineResponseData data = new GbTaxlineResponse();
				data.InjectFrom(taxlineResponse);

				data.TaxLineResponseId = taxlineResponse.TaxLineResponseID;
				data.TaxRateId = taxlineResponse.TaxRateID;
				data.TaxOverrideId = taxlineResponse.TaxOverrideID;
				data.TaxTypeId = taxlineResponse.TaxTypeID;
				data.TaxPaymentMethodId = taxlineResponse.TaxPaymentMethodID;

				returnData.Add(data);
			}

			return returnData;
		}

		/// <summary>
		/// Only the id is set by hand; every other field depends on InjectFrom matching names and
		/// types. Called for both header-level and item-level amendments, and returns an empty list
		/// for empty input.
		/// </summary>
		private IList<IGbAmendmentResponseData> GetAmendmentResponses(IEnumerable<AmendmentResponse> amendmentResponses)
		{
			var returnData = new List<IGbAmendmentResponseData>();

			foreach (var amendmentResponse in amendmentResponses)
			{
				IGbAmendmentResponseData data = new GbAmendmentResponseData();
				data.InjectFrom(amendmentResponse);

				data.AmendmentResponseId = amendmentResponse.AmendmentResponseID;

				returnData.Add(data);
			}

			return returnData;
		}

		/// <summary>
		/// Replaces ItemResponses with one entry per item response. Each entry gets its own
		/// amendment, taxline and item amendment taxline lists, built by the same helpers used at
		/// header level.
		/// </summary>
		private void MapItemResponses(IGbSadAcceptanceResponseData acceptanceResponseData, IEnumerable<ItemResponse> declarationItemResponses)
		{
			var itemResponses = new List<IGbItemResponseData>();

			foreach (var itemResponseToMap in declarationItemResponses)
			{
				// No point in logging if data wasn't found.
				m_Logger.Debug(x => x.Message("Mapping ItemResponse ID [{0}]", itemResponseToMap.ItemResponseID));

				IGbItemResponseData itemResponse = new GbItemResponse();
				itemResponse.InjectFrom(itemResponseToMap);

				itemResponse.ItemResponseId = itemResponseToMap.ItemResponseID;
				// Cast to int to fit the target's int ItemNumber.
				itemResponse.ItemNumber = (int)itemResponseToMap.ItemNumber;

				itemResponse.AmendmentResponses = GetAmendmentResponses(itemResponseToMap.AmendmentResponses.Select(x => x.AmendmentResponse));
				itemResponse.TaxlineResponses = GetTaxlineResponses(itemResponseToMap.TaxlineResponses.Select(x => x.TaxlineResponse));
				itemResponse.ItemAmendmentTaxlineResponses = GetItemAmendmentTaxLineResponse(itemResponseToMap.ItemAmendmentTaxlineResponses);

				itemResponses.Add(itemResponse);
			}

			acceptanceResponseData.ItemResponses = itemResponses;
		}

		/// <summary>
		/// Copies previous and current tax settings side by side for each entry. Base quantities
		/// get an explicit decimal? cast, while revenue and tax base amounts are assigned directly.
		/// Returns an empty list for empty input.
		/// </summary>
		private IList<IGbItemAmendmentTaxlineResponseData> GetItemAmendmentTaxLineResponse(IEnumerable<ItemAmendmentTaxlineResponse> itemAmendmentTaxlineResponses)
		{
			var returnData = new List<IGbItemAmendmentTaxlineResponseData>();

			foreach (var itemAmendmentTaxlineResponse in itemAmendmentTaxlineResponses)
			{
				IGbItemAmendmentTaxlineResponseData data = new GbItemAmendmentTaxlineResponseData();
				data.InjectFrom(itemAmendmentTaxlineResponse);

				data.GbItemAmendmentTaxlineResponseId = itemAmendmentTaxlineResponse.ItemAmendmentTaxlineResponseID;
				data.CurrentMethodOfPaymentId = itemAmendmentTaxlineResponse.CurrentMethodOfPaymentID;
				data.CurrentTaxOverrideCodeId = itemAmendmentTaxlineResponse.CurrentTaxOverrideCodeID;
				data.CurrentTaxRateId = itemAmendmentTaxlineResponse.CurrentTaxRateID;
				data.CurrentTaxTypeId = itemAmendmentTaxlineResponse.CurrentTaxTypeID;
				data.PreviousMethodOfPaymentId = itemAmendmentTaxlineResponse.PreviousMethodOfPaymentID;
				data.PreviousTaxOverrideCodeId = itemAmendmentTaxlineResponse.PreviousTaxOverrideCodeID;
				data.PreviousTaxRateId = itemAmendmentTaxlineResponse.PreviousTaxRateID;
				data.PreviousTaxTypeId = itemAmendmentTaxlineResponse.PreviousTaxTypeID;
				// The decimal? cast keeps a null source quantity null rather than converting it.
				data.CurrentBaseQuantity = (decimal?)itemAmendmentTaxlineResponse.CurrentBaseQuantity;
				data.CurrentRevenueAmount = itemAmendmentTaxlineResponse.CurrentRevenueAmount;
				data.CurrentTaxBaseAmount = itemAmendmentTaxlineResponse.CurrentTaxBaseAmount;
				data.PreviousBaseQuantity = (decimal?)itemAmendmentTaxlineResponse.PreviousBaseQuantity;
				data.PreviousRevenueAmount = itemAmendmentTaxlineResponse.PreviousRevenueAmount;
				data.PreviousTaxBaseAmount = itemAmendmentTaxlineResponse.PreviousTaxBaseAmount;

				returnData.Add(data);
			}

			return returnData;
		}

		#endregion RESPONSE MAPPING

		#region QUERY GENERATION

		/// <summary>
		/// Builds a query for non-deleted Declarations whose SadHeader has the given ducr and part
		/// number. An empty or null ducrPartNumber matches headers whose part number is NULL or an
		/// empty string; any other value must match exactly. For example, ducr X with part ""
		/// matches headers (X, NULL) and (X, ""), but not (X, "1").
		/// </summary>
		private RdbQuery GetDeclarationQuery(string ducr, string ducrPartNumber)
		{
			// The base clause keeps only rows whose IsDeleted column equals false.
			var query = new RdbQuery(typeof(Declaration), DeclarationDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);

			// Create the SadHeader Subquery that will look at ducr and DucrPartNumber.
			var sadHeaderSubquery = new RdbSubquery(EntityRelations.Declaration_SadHeader.From());
			// The ducr must match exactly; this clause applies whichever part-number branch
			// follows.
			sadHeaderSubquery.AddClause(SadHeaderDataRow.DeclarationUcrEntityColumn, EntityQueryOp.EQ, ducr);

			// Ducr part number should be null or an empty string or the property value.
			// The extra clauses are temporary until historic data is imported.
			// They make this work regardless of whether DUCR Part is ZERO or NULL.
			if (string.IsNullOrEmpty(ducrPartNumber))
			{
				// The null case needs its own IsNull clause because an equality test against an
				// empty string does not match NULL.
				sadHeaderSubquery.AddClause(SadHeaderDataRow.DeclartionUcrPartNumberEntityColumn, EntityQueryOp.IsNull);
				sadHeaderSubquery.AddClause(SadHeaderDataRow.DeclartionUcrPartNumberEntityColumn, EntityQueryOp.EQ, String.Empty);
				// AddOperator joins the two clauses added just before it, so the IsNull and
				// empty-string tests form one either-or condition instead of both having to hold.
				sadHeaderSubquery.AddOperator(EntityBooleanOp.Or);
			}
			else sadHeaderSubquery.AddClause(SadHeaderDataRow.DeclartionUcrPartNumberEntityColumn, EntityQueryOp.EQ, ducrPartNumber);

			// Add the spans, we shall always load the SadHeader.
			// This is due to DevForce having a bug where lazy loading doesn't load the following from the DB.
			query.AddSpan(EntityRelations.DeclarationType_Declaration);
			// Each span names a relation path from Declaration. A multi-argument span loads the
			// whole chain in order, for example SadHeader, then Item, then Taxline.
			query.AddSpan(EntityRelations.Declaration_SadHeader);
			query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_ValueBuildup);
			query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_Item);
			query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_Item, EntityRelations.Item_Taxline);
			query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_SadResponse);
			query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_SadResponse, EntityRelations.SadResponse_SadAcceptanceResponse);
			query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_SadResponse, EntityRelations.SadResponse_SadAcceptanceResponse, EntityRelations.SadAcceptanceResponse_ItemResponse);

			// The subquery restricts Declarations to those with a matching SadHeader; it is added
			// after the spans, and the query is returned for GetEntity to run.
			query.AddSubquery(sadHeaderSubquery);

			return query;
		}

		/// <summary>
		/// Same shape as GetDeclarationQuery, with the ducr and part-number clauses replaced by one
		/// exact match on MasterUcr. The span list is identical, so both lookups give the mappers
		/// the same loaded graph.
		/// </summary>
		private RdbQuery GetDeclarationByMucrQuery(string masterUcr)
		{
			var query = new RdbQuery(typeof(Declaration), DeclarationDataRow.IsDeletedEntityColumn, EntityQueryOp.EQ, false);

			// Create the SadHeader Subquery that will look at the master ucr.
			var sadHeaderSubquery = new RdbSubquery(EntityRelations.Declaration_SadHeader.From());
			sadHeaderSubquery.AddClause(SadHeaderDataRow.MasterUcrEntityColumn, EntityQueryOp.EQ, masterUcr);

			// Add the spans, we shall always load the SadHeader.
			// This is due to DevForce having a bug where lazy loading doesn't load the following from the DB.
			query.AddSpan(EntityRelations.DeclarationType_Declaration);
			query.AddSpan(EntityRelations.Declaration_SadHeader);
			query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_ValueBuildup);
			query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_Item);
			query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_Item, EntityRelations.Item_Taxline);
			query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_SadResponse);
			query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_SadResponse, EntityRelations.SadResponse_SadAcceptanceResponse);
			query.AddSpan(EntityRelations.Declaration_SadHeader, EntityRelations.SadHeader_SadResponse, EntityRelations.SadResponse_SadAcceptanceResponse, EntityRelations.SadAcceptanceResponse_ItemResponse);

			query.AddSubquery(sadHeaderSubquery);

			return query;
		}

		#endregion

		#region Data Class

		/// <summary>
		/// Private implementation of IGbDeclarationData. Properties not written by the mappers,
		/// such as ValueBuildup, ExternalReferences and SadAcceptanceSummary, keep their defaults
		/// unless InjectFrom finds a matching source property.
		/// </summary>
		private class GbDeclaration : IGbDeclarationData
		{
			public Guid DeclarationId { get; set; }
			public Guid DeclarationTypeId { get; set; }
			public Guid CreatedBy { get; set; }
			public DateTime CreatedOn { get; set; }
			public Guid? ModifiedBy { get; set; }
			public DateTime? ModifiedOn { get; set; }

			public Guid BadgeId { get; set; }
			public IDeclarationPartyData Consignee { get; set; }
			public IDeclarationPartyData Consignor { get; set; }
			public IDeclarationPartyData Declarant { get; set; }
			public string DeclarationUcr { get; set; }
			public string DeclarationUcrPartNumber { get; set; }
			public string MasterUcr { get; set; }
			public Guid ValueBuildUpId { get; set; }
			public Guid? ForeignAirportId { get; set; }
			public Guid? InvoiceAmountCurrencyId { get; set; }
			public decimal? InvoiceAmount { get; set; }
			public Guid? TransportModeAtBorderId { get; set; }
			public decimal? AirTransportCosts { get; set; }
			public decimal? DiscountAmount { get; set; }
			public Guid? DiscountCurrencyId { get; set; }
			public decimal? DiscountPercent { get; set; }
			public decimal? FreightChargeAmount { get; set; }
			public Guid? FreightChargeCurrencyId { get; set; }
			public decimal? InsuranceAmount { get; set; }
			public Guid? InsuranceCurrencyId { get; set; }
			public decimal? OtherChargesDeductionsAmount { get; set; }
			public Guid? OtherChargesDeductionsCurrencyId { get; set; }
			public decimal? VatValueAdjustmentAmount { get; set; }
			public Guid? VatValueAdjustmentCurrencyId { get; set; }
			public string FreightApportionmentCode { get; set; }
			public string FirstDefermentPrefix { get; set; }
			public string FirstDefermentNumber { get; set; }
			public string SecondDefermentPrefix { get; set; }
			public string SecondDefermentNumber { get; set; }
			public string DeclarationStatus { get; set; }
			public Guid? DeclarationStatusId { get; set; }
			public DateTime? DeclarationStatusDateTime { get; set; }

			public IList<IGbDeclarationItemData> DeclarationItems { get; set; }
			public IGbSadResponseData SadResponse { get; set; }
			public string TraderReference { get; set; }
			public Guid? DispatchCountryId { get; set; }
			public Guid? GoodsLocationPortId { get; set; }
			public Guid? GoodsLocationShedId { get; set; }
			public Guid TypeSubDivisionsId { get; set; }
			public Guid DeclarantRepresentationId { get; set; }
			public IDeclarationValueBuildupData ValueBuildup { get; set; }
			public Guid? DeclarationCurrencyId { get; set; }
			public int? TotalPackages { get; set; }
			public Guid? PreClearanceDeclarationStatusId { get; set; }
			public IList<string> ExternalReferences { get; set; }
			public IGbSadAcceptanceSummaryData SadAcceptanceSummary { get; set; }
		}

		/// <summary>
		/// Item data. Properties not assigned in MapItems, such as PreviousDocuments and Packages,
		/// depend on InjectFrom name matching.
		/// </summary>
		private class GbDeclarationItem : IGbDeclarationItemData
		{
			public Guid ItemId { get; set; }
			public int ItemNumber { get; set; }
			public decimal? ItemPrice { get; set; }
			public decimal? StatisticalValue { get; set; }
			public decimal? NetMass { get; set; }
			public string TaricCommodityCode { get; set; }
			public string CustomsProcedureCode { get; set; }
			public string GoodsDescription { get; set; }
			public Guid? OriginCountryId { get; set; }
			public Guid? PreferenceCodeId { get; set; }
			public IList<IGbTaxLineData> TaxLines { get; set; }
			public IList<IGbPreviousDocumentData> PreviousDocuments { get; set; }
			public Guid? ValuationAdjustmentId { get; set; }
			public IList<IGbDeclarationPackageData> Packages { get; set; }
		}

		/// <summary>
		/// MapTaxlines assigns every property explicitly.
		/// </summary>
		private class GbTaxline : IGbTaxLineData
		{
			public Guid GbTaxLineId { get; set; }
			public Guid? MethodOfPaymentId { get; set; }
			public Guid? OverrideCodeId { get; set; }
			public Guid? TaxRateId { get; set; }
			public Guid TaxTypeId { get; set; }
		}

		/// <summary>
		/// ResponseTime and other unlisted properties come only from InjectFrom; MapResponses sets
		/// the id, type and IsFirstResponse.
		/// </summary>
		private class GbSadResponse : IGbSadResponseData
		{
			public Guid GbSadResponseId { get; set; }
			public string ResponseType { get; set; }
			public DateTime ResponseTime { get; set; }
			public bool IsFirstResponse { get; set; }

			public IGbSadAcceptanceResponseData SadAcceptanceResponse { get; set; }
			public IList<IGbErrorResponseData> ErrorResponses { get; set; }
		}

		/// <summary>
		/// Most amount, time and reference properties are filled by InjectFrom name matching;
		/// MapSadAcceptanceResponse sets the rest explicitly.
		/// </summary>
		private class GbSadAcceptanceResponse : IGbSadAcceptanceResponseData
		{
			public Guid SadAcceptanceResponseId { get; set; }
			public string AcceptanceEpuNumber { get; set; }
			public DateTime? ArrivalTime { get; set; }
			public DateTime? AcceptanceTime { get; set; }
			public string DeclarantTraderIdentity { get; set; }
			public Guid? DeclarationCurrencyId { get; set; }
			public decimal? DeclarationExchangeRate { get; set; }
			public DateTime? DepartureTime { get; set; }
			public string InventoryConsignmentRef { get; set; }
			public decimal? InvoiceDiscountExchangeRate { get; set; }
			public DateTime? EntryTime { get; set; }
			public string EntryNumber { get; set; }
			public string EntryType { get; set; }
			public string EntryEpuNumber { get; set; }
			public string EntryVersionNumber { get; set; }
			public Guid? FreightChargeCurrencyId { get; set; }
			public decimal? FreightChargeExchangeRate { get; set; }
			public Guid? GoodsLocationId { get; set; }
			public string GoodsLocationEpuNumber { get; set; }
			public Guid? InsuranceCurrencyId { get; set; }
			public decimal? InsuranceExchangeRate { get; set; }
			public Guid? InvoiceCurrencyId { get; set; }
			public decimal? InvoiceExchangeRate { get; set; }
			public decimal? InvoiceDiscount { get; set; }
			public Guid? InvoiceDiscountCurrencyId { get; set; }
			public string MovementReference { get; set; }
			public string Mrn { get; set; }
			public decimal? OtherCharges { get; set; }
			public Guid? OtherChargesCurrencyId { get; set; }
			public decimal? OtherChargesExchangeRate { get; set; }
			public Guid? ResponseCurrencyId { get; set; }
			public decimal? RevenuePayable { get; set; }
			public Guid? EntryRoute { get; set; }
			public Guid? StatusOfExportEntry { get; set; }
			public decimal? CustomsValueForDuty { get; set; }
			public decimal? DeferedRevenue { get; set; }
			public decimal? CustomsDutyPayable { get; set; }
			public decimal? ImmediateRevenue { get; set; }
			public decimal? VatPayable { get; set; }
			public decimal? VatValueForDuty { get; set; }
			public decimal? VatAdjustment { get; set; }
			public Guid? VatAdjustmentCurrencyId { get; set; }
			public decimal? VatAdjustmentExchangeRate { get; set; }
			public decimal? DutyPaid { get; set; }
			public decimal? VatPaid { get; set; }
			public decimal? OtherRevenuePaid { get; set; }
			public decimal? RevenuePaid { get; set; }
			public string IcsCode { get; set; }
			public Guid? IcsCodeId { get; set; }
			public decimal? AirTransportCost { get; set; }
			public decimal? FreightCharge { get; set; }
			public decimal? Insurance { get; set; }
			public decimal? InvoiceTotal { get; set; }
			public DateTime? LatestPresentationTime { get; set; }
			public DateTime? ProgressPermissionTime { get; set; }
			public string SubmittingTurn { get; set; }
			public string EntryIdentifier { get; set; }
			public string UserReference { get; set; }
			public string Reason { get; set; }
			public string ReportTypeCode { get; set; }
			public string ReportTypeDescription { get; set; }
			public IGbDeclarationWarehousingResponseData WarehousingResponse { get; set; }
			public IList<IGbAmendmentResponseData> AmendmentResponses { get; set; }
			public IList<IGbTaxlineResponseData> TaxlineResponses { get; set; }
			public IList<IGbItemResponseData> ItemResponses { get; set; }
			public IList<IGbAccountingRejectionData> AccountingRejections { get; set; }
		}

		/// <summary>
		/// Amounts and quantities are double? here, unlike the decimal? used elsewhere, so
		/// InjectFrom fills them only from source properties of the same type.
		/// </summary>
		private class GbAmendmentResponseData : IGbAmendmentResponseData
		{
			public Guid AmendmentResponseId { get; set; }

			public string Label { get; set; }
			public double? PreviousAmount { get; set; }
			public double? CurrentAmount { get; set; }
			public double? PreviousQuantity { get; set; }
			public double? CurrentQuantity { get; set; }
			public int? PreviousIntegerValue { get; set; }
			public int? CurrentIntegerValue { get; set; }
			public string PreviousCharacters { get; set; }
			public string CurrentCharacters { get; set; }
			public bool IsHeader { get; set; }
			public bool IsItem { get; set; }
		}

		/// <summary>
		/// TaxRevenue and PreviousTaxRevenue come only from InjectFrom.
		/// </summary>
		private class GbTaxlineResponse : IGbTaxlineResponseData
		{
			public Guid TaxLineResponseId { get; set; }
			public Guid? TaxRateId { get; set; }
			public Guid? TaxOverrideId { get; set; }
			public Guid? TaxTypeId { get; set; }
			public Guid? TaxPaymentMethodId { get; set; }
			public decimal? TaxRevenue { get; set; }
			public decimal? PreviousTaxRevenue { get; set; }
		}

		/// <summary>
		/// Values such as CustomsValue and VatPayable come only from InjectFrom; the id, item
		/// number and three lists are set in MapItemResponses.
		/// </summary>
		private class GbItemResponse : IGbItemResponseData
		{
			public Guid ItemResponseId { get; set; }
			public int ItemNumber { get; set; }
			public decimal? LicenseValue { get; set; }
			public decimal? CustomsValue { get; set; }
			public decimal? CustomsDuty { get; set; }
			public decimal? ValueForVat { get; set; }
			public decimal? VatPayable { get; set; }
			public decimal? ItemPrice { get; set; }
			public decimal? TaxRevenue { get; set; }
			public decimal? StatisticalValue { get; set; }

			public IList<IGbAmendmentResponseData> AmendmentResponses { get; set; }
			public IList<IGbTaxlineResponseData> TaxlineResponses { get; set; }
			public IList<IGbItemAmendmentTaxlineResponseData> ItemAmendmentTaxlineResponses { get; set; }
		}

		/// <summary>
		/// Segment, item and error text fields come only from InjectFrom.
		/// </summary>
		private class GbErrorResponseData : IGbErrorResponseData
		{
			public Guid SadErrorResponseId { get; set; }
			public int? ElementNumber { get; set; }
			public int? ComponentNumber { get; set; }
			public string SegmentTag { get; set; }
			public int SegmentNumber { get; set; }
			public int? ItemNumber { get; set; }
			public string ErrorCode { get; set; }
			public string ErrorText { get; set; }
		}

		/// <summary>
		/// GetItemAmendmentTaxLineResponse assigns every property explicitly.
		/// </summary>
		private class GbItemAmendmentTaxlineResponseData : IGbItemAmendmentTaxlineResponseData
		{
			public Guid GbItemAmendmentTaxlineResponseId { get; set; }
			public Guid? PreviousTaxRateId { get; set; }
			public Guid? CurrentTaxRateId { get; set; }
			public Guid? PreviousTaxOverrideCodeId { get; set; }
			public Guid? CurrentTaxOverrideCodeId { get; set; }
			public Guid? PreviousTaxTypeId { get; set; }
			public Guid? CurrentTaxTypeId { get; set; }
			public Guid? PreviousMethodOfPaymentId { get; set; }
			public Guid? CurrentMethodOfPaymentId { get; set; }
			public decimal? PreviousBaseQuantity { get; set; }
			public decimal? CurrentBaseQuantity { get; set; }
			public decimal? PreviousRevenueAmount { get; set; }
			public decimal? CurrentRevenueAmount { get; set; }
			public decimal? PreviousTaxBaseAmount { get; set; }
			public decimal? CurrentTaxBaseAmount { get; set; }
		}

		/// <summary>
		/// The type code and description are set explicitly; the remaining fields depend on
		/// InjectFrom.
		/// </summary>
		private class GbAccountingRejectionData : IGbAccountingRejectionData
		{
			public Guid AccountingRejectionId { get; set; }
			public string AccountingRejectionTypeCode { get; set; }
			public string AccountingRejectionTypeDescription { get; set; }
			public string Code { get; set; }
			public string Description { get; set; }
			public decimal? Amount { get; set; }
			public string Turn { get; set; }
			public string FasEpuNumber { get; set; }
			public string SecurityReference { get; set; }
			public string DefermentPrefix { get; set; }
			public string DefermentNumber { get; set; }
		}

		/// <summary>
		/// All premises and Spoff fields depend on InjectFrom; only WarehousingResponseId is set
		/// explicitly.
		/// </summary>
		private class GbDeclarationWarehousingResponseData : IGbDeclarationWarehousingResponseData
		{
			public Guid WarehousingResponseId { get; set; }
			public string PremisesCode { get; set; }
			public string PremisesName { get; set; }
			public string PremisesStreet { get; set; }
			public string PremisesStreet2 { get; set; }
			public string PremisesStreet3 { get; set; }
			public string PremisesStreet4 { get; set; }
			public string PremisesCity { get; set; }
			public string PremisesPostCode { get; set; }
			public string PremisesCountryCode { get; set; }
			public string SpoffName { get; set; }
			public string SpoffCode { get; set; }
			public string SpoffStreet { get; set; }
			public string SpoffStreet2 { get; set; }
			public string SpoffStreet3 { get; set; }
			public string SpoffStreet4 { get; set; }
			public string SpoffCity { get; set; }
			public string SpoffPostCode { get; set; }
			public string SpoffCountryCode { get; set; }
		}

		/// <summary>
		/// Shared by the consignee, consignor and declarant mappers. PartyTypeId and the text
		/// fields come from InjectFrom.
		/// </summary>
		private class DeclarationParty : IDeclarationPartyData
		{
			public Guid PartyId { get; set; }
			public Guid? PartyTypeId { get; set; }
			public Guid? AccountId { get; set; }
			public Guid? CountryId { get; set; }
			public string TradersIdentityNumber { get; set; }
			public string Name { get; set; }
			public string ShortCode { get; set; }
			public string Street { get; set; }
			public string City { get; set; }
			public string PostCode { get; set; }
		}

		#endregion
	}
}
