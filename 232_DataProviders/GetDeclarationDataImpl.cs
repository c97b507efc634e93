/*
 * Loads one declaration and its related rows from the database and builds an IGbDeclarationData
 * graph out of the private nested data classes. GetGbDeclaration is the only non-private method.
 * It opens one database connection and reads the declaration row. It then either returns a thin
 * result for one declaration type or reads the SAD header and passes everything to MapDeclaration.
 * MapDeclaration calls the Map and Get helpers in turn; each takes the same open IDatabase and
 * writes into the same result object, so they must run inside GetGbDeclaration's using block. Most
 * child rows are copied onto the nested classes with ValueInjecter's InjectFrom, which matches
 * properties by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Omu.ValueInjecter;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using PetaPoco;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Extensions;
using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
	internal class GetDeclarationDataImpl
	{
		/// <summary>
		/// Supplies a fresh IDatabase for each GetGbDeclaration call; this class holds no
		/// connection of its own between calls.
		/// </summary>
		private readonly IDatabaseProvider m_DatabaseProvider;
		/// <summary>
		/// The initializer runs inside the constructor, so GetCurrentMethod returns the constructor
		/// and DeclaringType resolves to this class, which names the logger.
		/// </summary>
		private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// GetPartyTypeId returns this id for PartyType.Consignee, and GetParty filters Party rows
		/// on it.
		/// </summary>
		private readonly Guid m_ConsigneePartyTypeId = new Guid("0A932B03-BD0E-49EB-BD1E-9B9100DF4F3C");
		/// <summary>
		/// GetPartyTypeId returns this id for PartyType.Consignor.
		/// </summary>
		private readonly Guid m_ConsignorPartyTypeId = new Guid("27383700-C920-45D5-B72E-9B9100E0525A");
		/// <summary>
		/// GetPartyTypeId returns this id for PartyType.Declarant.
		/// </summary>
		private readonly Guid m_DeclarantPartyTypeId = new Guid("62493470-A88E-4A75-8902-9B9100E07342");
		/// <summary>
		/// Used in two places: MapResponseData keeps only SadResponse rows of this type, and
		/// DetermineFirstResponse counts them.
		/// </summary>
		private readonly Guid m_AcceptanceResponseTypeId = new Guid("B873C376-DE1C-469C-98F5-9C9400CD1013");
		/// <summary>
		/// Used only by DetermineFirstResponse, where rows of this type are counted together with
		/// acceptance responses.
		/// </summary>
		private readonly Guid m_OldResponseTypeId = new Guid("7F23066B-B883-430A-9DCB-9D1E009A62BF");

		public GetDeclarationDataImpl(IDatabaseProvider databaseProvider)
		{
			m_DatabaseProvider = databaseProvider;
		}

		/// <summary>
		/// Returns null in three cases: the declaration is missing or soft-deleted, the
		/// offline-type declaration has no OfflineEntry row, or any other type has no SadHeader
		/// row. Otherwise it returns the fully mapped graph.
		/// </summary>
		internal IGbDeclarationData GetGbDeclaration(Guid declarationId)
		{
			// Created before the lookups, but it is only returned once one of the branches below
			// has populated it.
			IGbDeclarationData gbDeclarationData = new GbDeclarationData();

			// Every helper query reuses this connection. The connection is disposed when the block
			// ends, so nothing may query after that point.
			using (IDatabase database = m_DatabaseProvider.GetDatabase())
			{
				// The IsDeleted = 0 filter makes soft-deleted declarations behave exactly like
				// missing ones.
				DeclarationPoco declarationPoco = database.SingleOrDefault<DeclarationPoco>("WHERE [DeclarationID] = @0 AND [IsDeleted] = 0", declarationId);

				if (declarationPoco == null)
				{
					m_Logger.Debug(x => x.Message(String.Format("Declaration with ID [{0}] does not exist or has been deleted", declarationId)));
					return null;
				}

				// The type id is compared inline. A null DeclarationTypeId never matches, so it
				// falls through to the SadHeader path.
				if (declarationPoco.DeclarationTypeId == new Guid("F641B0DF-1CA4-4915-BC26-9EDB00A9D6D9"))
				{
					// Handling an offline declaration
					OfflineEntryPoco offlineEntryPoco = database.SingleOrDefault<OfflineEntryPoco>("WHERE [DeclarationID] = @0", declarationPoco.DeclarationId);
					if (offlineEntryPoco == null)
					{
						m_Logger.Debug(x => x.Message(String.Format("No offline entry record found for Declaration with ID [{0}].", declarationPoco.DeclarationId)));
						return null;
					}

					// Only this short set of fields is filled for this type. Items, parties,
					// responses and external references stay at their defaults.
					gbDeclarationData.DeclarationId = declarationPoco.DeclarationId;
					// A null type id on the poco becomes Guid.Empty, because the data property is
					// not nullable.
					gbDeclarationData.DeclarationTypeId = declarationPoco.DeclarationTypeId ?? Guid.Empty;
					gbDeclarationData.ModifiedBy = declarationPoco.ModifiedBy;
					gbDeclarationData.DeclarationStatus = GetDeclarationStatus(database, declarationPoco.DeclarationStatusId);
					gbDeclarationData.PreClearanceDeclarationStatusId = declarationPoco.PreClearanceDeclarationStatusId;
					gbDeclarationData.DeclarationUcr = offlineEntryPoco.ConsignmentReference;
					gbDeclarationData.DeclarationUcrPartNumber = offlineEntryPoco.PartNumber;
					return gbDeclarationData;
				}

				// Every declaration that is not of the offline type is expected to have exactly
				// one header. SingleOrDefault returns null when there is no row.
				SadHeaderPoco sadHeaderPoco = database.SingleOrDefault<SadHeaderPoco>("WHERE [DeclarationID] = @0", declarationPoco.DeclarationId);
				if (sadHeaderPoco == null)
				{
					m_Logger.Debug(x => x.Message(String.Format("No SadHeader record found for Declaration with ID [{0}]. This could be an Offline declaration or Removal", declarationPoco.DeclarationId)));
					return null;
				}

				// Fetched before mapping. It yields an empty list, not null, when there are no
				// references.
				gbDeclarationData.ExternalReferences = database.Fetch<string>("SELECT [Reference] FROM [Declaration].[ExternalDeclarationReference] Where DeclarationID = @0", declarationPoco.DeclarationId);
				MapDeclaration(database, gbDeclarationData, declarationPoco, sadHeaderPoco);
			}

			return gbDeclarationData;
		}

		/// <summary>
		/// Leaves SadAcceptanceSummary untouched (null on a new result) when the header has no
		/// summary row.
		/// </summary>
		private void MapSadAcceptanceSummary(IDatabase database, IGbDeclarationData declarationData, Guid sadHeaderId)
		{
			AcceptanceSummaryPoco sadAcceptanceSummaryPoco = database.SingleOrDefault<AcceptanceSummaryPoco>("WHERE SadheaderID = @0", sadHeaderId);

			if (sadAcceptanceSummaryPoco != null)
			{
				declarationData.SadAcceptanceSummary = new GbSadAcceptanceSummaryData();
				declarationData.SadAcceptanceSummary.InjectFrom(sadAcceptanceSummaryPoco);
			}
		}

		/// <summary>
		/// The assignments below run in order. The value build-up, items, response and acceptance
		/// summary each issue their own queries against the same sadHeaderId.
		/// </summary>
		private void MapDeclaration(IDatabase database, IGbDeclarationData dataToPopulate, DeclarationPoco declarationPoco, SadHeaderPoco sadHeaderPoco)
		{
			dataToPopulate.DeclarationId = declarationPoco.DeclarationId;
			dataToPopulate.TraderReference = sadHeaderPoco.TraderReference;
			dataToPopulate.DeclarationTypeId = declarationPoco.DeclarationTypeId ?? Guid.Empty;
			dataToPopulate.DeclarationStatusId = declarationPoco.DeclarationStatusId;
			dataToPopulate.DeclarationStatus = GetDeclarationStatus(database, declarationPoco.DeclarationStatusId);
			dataToPopulate.DeclarationStatusDateTime = declarationPoco.StatusModifiedTime;
			dataToPopulate.PreClearanceDeclarationStatusId = declarationPoco.PreClearanceDeclarationStatusId;
			dataToPopulate.DeclarationUcr = sadHeaderPoco.DeclarationUcr;
			dataToPopulate.DeclarationUcrPartNumber = sadHeaderPoco.DeclartionUcrPartNumber;
			dataToPopulate.DispatchCountryId = sadHeaderPoco.DispatchCountryId;
			dataToPopulate.GoodsLocationPortId = sadHeaderPoco.GoodsLocationId;
			dataToPopulate.GoodsLocationShedId = sadHeaderPoco.GoodsLocationShedId;
			dataToPopulate.MasterUcr = sadHeaderPoco.MasterUcr;
			dataToPopulate.InvoiceAmount = sadHeaderPoco.InvoiceAmount;
			dataToPopulate.InvoiceAmountCurrencyId = sadHeaderPoco.InvoiceAmountCurrencyId;
			// Each deferment prefix is resolved to its text through a DanPrefix lookup; a null id
			// gives a null prefix.
			dataToPopulate.FirstDefermentPrefix = GetDanPrefix(database, sadHeaderPoco.FirstDefermentPrefixId);
			dataToPopulate.FirstDefermentNumber = sadHeaderPoco.FirstDefermentNumber;
			dataToPopulate.SecondDefermentPrefix = GetDanPrefix(database, sadHeaderPoco.SecondDefermentPrefixId);
			dataToPopulate.SecondDefermentNumber = sadHeaderPoco.SecondDefermentNumber;
			// Three separate queries run, one per party role. A role with no linked party leaves
			// that property null.
			dataToPopulate.Declarant = GetParty(database, sadHeaderPoco.SadHeaderId, GetPartyTypeId(PartyType.Declarant));
			dataToPopulate.Consignee = GetParty(database, sadHeaderPoco.SadHeaderId, GetPartyTypeId(PartyType.Consignee));
			dataToPopulate.Consignor = GetParty(database, sadHeaderPoco.SadHeaderId, GetPartyTypeId(PartyType.Consignor));
			dataToPopulate.ModifiedBy = declarationPoco.ModifiedBy;
			dataToPopulate.DeclarationCurrencyId = sadHeaderPoco.DeclarationCurrencyId;
			dataToPopulate.TransportModeAtBorderId = sadHeaderPoco.TransportModeAtBorderId;
			dataToPopulate.TotalPackages = sadHeaderPoco.TotalPackages;
			dataToPopulate.TypeSubDivisionsId = sadHeaderPoco.TypeSubDivisionsId;

			// When there is no badge, BadgeId keeps its default of Guid.Empty rather than becoming
			// null.
			if (sadHeaderPoco.DeclarantBadgeId.HasValue)
			{
				dataToPopulate.BadgeId = sadHeaderPoco.DeclarantBadgeId.Value;
			}

			// Same pattern as BadgeId: a missing representation leaves Guid.Empty.
			if (sadHeaderPoco.DeclarantRepresentationId.HasValue)
				dataToPopulate.DeclarantRepresentationId = sadHeaderPoco.DeclarantRepresentationId.Value;

			// The check uses DeclarationTypeId already copied onto dataToPopulate, so it must come
			// after the assignment above.
			if (IsImportDeclarationOfInterest(dataToPopulate.DeclarationTypeId))
			{
				MapValueBuildUp(database, dataToPopulate, sadHeaderPoco.SadHeaderId);
			}

			// Map each of the declaration items
			MapDeclarationItems(database, dataToPopulate, sadHeaderPoco.SadHeaderId);

			// Grab the current Response data
			MapResponseData(database, sadHeaderPoco.SadHeaderId, dataToPopulate);

			//Attempt to get the Acceptance Summary Data
			MapSadAcceptanceSummary(database, dataToPopulate, sadHeaderPoco.SadHeaderId);
		}

		/// <summary>
		/// Returns true only for the four type ids listed. The array is rebuilt on every call and
		/// searched with LINQ Contains.
		/// </summary>
		private bool IsImportDeclarationOfInterest(Guid declarationTypeId)
		{
			var typesOfInterest = new[]
			{
				new Guid("D24E4ECB-2D04-4BE8-86A3-9AEE00A38C2D"),
				new Guid("7DCAC0E5-FF3F-49F6-AAEC-9B920148D46D"),
				new Guid("D22F13BD-A131-48D0-BBD1-9B920149496E"),
				new Guid("0F4CB355-3CD3-492C-8BF9-9B92014A3257")
			};

			return typesOfInterest.Contains(declarationTypeId);
		}

		/// <summary>
		/// Updates the passed in declaration with the value build up values
		/// </summary>
		private void MapValueBuildUp(IDatabase database, IGbDeclarationData gbDeclarationData, Guid sadHeaderId)
		{
			// FirstOrDefault is used, so if several rows share the header only one is mapped, and
			// no ORDER BY fixes which one.
			var valueBuildUpPoco = database.FirstOrDefault<ValueBuildupPoco>("WHERE [SadHeaderID] = @0", sadHeaderId);

			if (valueBuildUpPoco == null)
			{
				// A missing row is logged as a warning and ValueBuildup is left as it was. The
				// overall load does not fail.
				m_Logger.Warn(x => x.Message(String.Format("No Value build up record found for Sad Header with ID [{0}].", sadHeaderId)));
				return;
			}
			
			// On a new GbDeclarationData this branch is always taken. The else branch overwrites
			// matching properties on an object the caller already set.
			if (gbDeclarationData.ValueBuildup == null)
			{
				IDeclarationValueBuildupData valueBuildup = new DeclarationValueBuildupData();
				valueBuildup.InjectFrom(valueBuildUpPoco);
				gbDeclarationData.ValueBuildup = valueBuildup;
			}
			else
			{
				gbDeclarationData.ValueBuildup.InjectFrom(valueBuildUpPoco);
			}
		}

		/// <summary>
		/// A null id returns null without a query. Otherwise Single throws when no status row (or
		/// more than one) matches, and that aborts the whole load.
		/// </summary>
		private string GetDeclarationStatus(IDatabase database, Guid? declarationStatusId)
		{
			if (declarationStatusId == null)
			{
				return null;
			}

			DeclarationStatusPoco declarationStatusPoco = database.Single<DeclarationStatusPoco>("WHERE [DeclarationStatusID] = @0", declarationStatusId.Value);

			return declarationStatusPoco.Description;
		}

		/// <summary>
		/// Runs one query for the header's items, then two more per item (previous documents and
		/// packages).
		/// </summary>
		private void MapDeclarationItems(IDatabase database, IGbDeclarationData dataToPopulate, Guid sadHeaderId)
		{
			List<ItemPoco> itemPocos = database.Fetch<ItemPoco>("WHERE [SadHeaderID] = @0", sadHeaderId);

			// With no items, DeclarationItems is left null, not set to an empty list.
			if (itemPocos == null || !itemPocos.Any())
			{
				return;
			}

			// The list must exist before the loop, because MapDeclarationItem appends to it.
			dataToPopulate.DeclarationItems = new List<IGbDeclarationItemData>();

			foreach (ItemPoco itemPoco in itemPocos)
			{
				MapDeclarationItem(database, dataToPopulate, itemPoco);
			}
		}

		/// <summary>
		/// InjectFrom copies same-named properties first. The lines after it then overwrite the
		/// numeric fields that need conversion.
		/// </summary>
		private void MapDeclarationItem(IDatabase database, IGbDeclarationData dataToPopulate, ItemPoco itemPoco)
		{
			IGbDeclarationItemData itemData = new GbDeclarationItemData();
			itemData.InjectFrom(itemPoco);

			// Converted explicitly through Convert.ToDecimal so the value reaches the decimal?
			// property. When the poco value is null, whatever InjectFrom left in place stays.
			if (itemPoco.NetMass != null)
			{
				itemData.NetMass = Convert.ToDecimal(itemPoco.NetMass.Value);
			}

			if (itemPoco.StatisticalValue != null)
			{
				itemData.StatisticalValue = Convert.ToDecimal(itemPoco.StatisticalValue.Value);
			}

			// The subordinate queries use itemData.ItemId, so they must run after InjectFrom has
			// set it.
			MapItemSubordinates(database, itemData);

			dataToPopulate.DeclarationItems.Add(itemData);
		}

		private void MapItemSubordinates(IDatabase database, IGbDeclarationItemData itemData)
		{
			// Previous Documents
			Sql previousDocumentsQuery = Sql.Builder.Select("[PREVDOC].*")
								   .From("[Declaration].[PreviousDocument] [PREVDOC]")
								   .Where("[ItemID] = @0", itemData.ItemId);
			List<PreviousDocumentPoco> previousDocumentPocos = database.Fetch<PreviousDocumentPoco>(previousDocumentsQuery);

			// Always assigned, so an item with no previous documents gets an empty list rather
			// than null.
			itemData.PreviousDocuments = new List<IGbPreviousDocumentData>();
			foreach (PreviousDocumentPoco prvDocPoco in previousDocumentPocos)
			{
				IGbPreviousDocumentData prevDocData = new GbPreviousDocumentData();
				prevDocData.InjectFrom(prvDocPoco);

				itemData.PreviousDocuments.Add(prevDocData);
			}

			// Packages
			MapPackages(database, itemData);
		}

		/// <summary>
		/// Same shape as the previous-document mapping. Packages is always a list, empty when the
		/// item has none.
		/// </summary>
		private void MapPackages(IDatabase database, IGbDeclarationItemData itemData)
		{
			Sql packagesQuery = Sql.Builder.Select("[P].*")
				.From("[Declaration].[Package] [P]")
				.Where("[ItemID] = @0", itemData.ItemId);
			List<PackagePoco> packagePocos = database.Fetch<PackagePoco>(packagesQuery);

			itemData.Packages = new List<IGbDeclarationPackageData>();

			foreach (PackagePoco packagePoco in packagePocos)
			{
				IGbDeclarationPackageData data = new GbDeclarationPackageData();
				data.InjectFrom(packagePoco);

				itemData.Packages.Add(data);
			}
		}

		/// <summary>
		/// Converts the enum into one of the three party type id fields. Any other enum value
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		private Guid GetPartyTypeId(PartyType partyType)
		{
			switch (partyType)
			{
				case PartyType.Consignee:
					return m_ConsigneePartyTypeId;
				case PartyType.Consignor:
					return m_ConsignorPartyTypeId;
				case PartyType.Declarant:
					return m_DeclarantPartyTypeId;
				default:
					throw new ArgumentOutOfRangeException("partyType", partyType, null);
			}
		}

		/// <summary>
		/// Joins Party to SadHeaderParty so that only parties linked to this header and of the
		/// requested type match.
		/// </summary>
		private IDeclarationPartyData GetParty(IDatabase database, Guid sadHeaderId, Guid partyTypeId)
		{
			Sql query = Sql.Builder.Select("*")
								   .From("[Declaration].[Party] [PTY]")
									.InnerJoin("[Declaration].[SadHeaderParty] [SHP]").On("[SHP].[PartyId] = [PTY].[PartyId]")
								   .Where("[PTY].[PartyTypeId] = @0 AND [SHP].[SadHeaderID] = @1", partyTypeId, sadHeaderId);
			// With no ORDER BY, if several linked parties share a type, the row returned is
			// whichever the database yields first.
			PartyPoco partyPoco = database.FirstOrDefault<PartyPoco>(query);

			if (partyPoco == null)
			{
				return null;
			}

			IDeclarationPartyData declarationPartyData = new DeclarationPartyData();
			declarationPartyData.InjectFrom(partyPoco);

			return declarationPartyData;
		}

		/// <summary>
		/// The left joins return one row per combination of a header-level taxline response and an
		/// item response. For example, 2 taxlines and 3 item responses give 6 rows. The id checks
		/// in MapTaxlineResponse and MapItemResponse reduce these back to 2 and 3 entries.
		/// </summary>
		private void MapResponseData(IDatabase database, Guid sadHeaderId, IGbDeclarationData dataToPopulate)
		{
			Sql responseQuery = Sql.Builder.Select("[SR].*, [SAR].*, [TLR].*, [IR].*")
										.From("[Declaration].[SadResponse] [SR]")
										.InnerJoin("[Declaration].[SadAcceptanceResponse] [SAR]")
										.On("[SAR].[SadResponseID] = [SR].[SadResponseID]")
										.LeftJoin("[Declaration].[SadAcceptanceResponseTaxlineResponse] [SARTLR]").On("[SARTLR].[SadAcceptanceResponseID] = [SAR].[SadAcceptanceResponseID]")
										.LeftJoin("[Declaration].[TaxlineResponse] [TLR]").On("[TLR].[TaxLineResponseID] = [SARTLR].[TaxlineResponseID]")
										.LeftJoin("[Declaration].[ItemResponse] [IR]").On("[IR].[SadAcceptanceResponseID] = [SAR].[SadAcceptanceResponseID]")
										.Where("[SR].[SadHeaderID] = @0 AND [SR].[ResponseType] = @1", sadHeaderId, m_AcceptanceResponseTypeId);

			// Captured by the lambda and built up across rows. It stays null when the inner join
			// finds no acceptance response.
			IGbSadResponseData sadResponseData = null;
			// The multi-poco Fetch is called only for the side effects of the callback. The list
			// of SadResponsePoco it returns is discarded.
			database.Fetch
				<SadResponsePoco, SadAcceptanceResponsePoco, TaxlineResponsePoco, ItemResponsePoco, SadResponsePoco>
				((sadResponsePoco, sadAcceptanceResponsePoco, taxlineResponsePoco, itemResponsePoco) =>
					{
						if (sadResponseData == null)
						{
							// The first item in the list determines the main guts of what we return for the SadResponse
							// All other items in the list relate to Taxlines and ItemResponses
							sadResponseData = new GbSadResponseData();
							sadResponseData.InjectFrom(sadResponsePoco);

							// Fixed to this string because the WHERE clause already restricts rows
							// to the acceptance response type.
							sadResponseData.ResponseType = "ACC";
						}

						// Set from the first row only, using the ToData extension. Later rows just
						// add child responses to this same object.
						if (sadResponseData.SadAcceptanceResponse == null)
						{
							sadResponseData.SadAcceptanceResponse = sadAcceptanceResponsePoco.ToData();
						}

						// Left-joined columns may come back as a null poco or with an empty id
						// when nothing matched. Both cases are skipped.
						if (taxlineResponsePoco != null && taxlineResponsePoco.TaxLineResponseId != Guid.Empty)
						{
							MapTaxlineResponse(sadResponseData, taxlineResponsePoco);
						}

						if (itemResponsePoco != null && itemResponsePoco.ItemResponseId != Guid.Empty)
						{
							MapItemResponse(sadResponseData, itemResponsePoco);
						}

						return sadResponsePoco;
					},
				 responseQuery);

			// check determine if its a first response
			if (sadResponseData != null)
			{
				// Reached only after at least one acceptance row was read, so the count inside is
				// at least 1.
				sadResponseData.IsFirstResponse = DetermineFirstResponse(database, sadHeaderId);
			}

			// Get and map the Item Response Subordinates
			MapItemResponseSubordinates(database, sadResponseData);

			// Assigned even when null, so a header without an acceptance response ends with
			// SadResponse null.
			dataToPopulate.SadResponse = sadResponseData;
		}

		/// <summary>
		/// Runs one extra query per item response to load its own taxline responses through the
		/// ItemResponseTaxlineResponse link table.
		/// </summary>
		private void MapItemResponseSubordinates(IDatabase database, IGbSadResponseData sadResponseData)
		{
			if (sadResponseData?.SadAcceptanceResponse?.ItemResponses == null)
			{
				return;
			}

			foreach (IGbItemResponseData itemResponse in sadResponseData.SadAcceptanceResponse.ItemResponses)
			{
				// Any existing list is replaced, so an item response with no linked taxlines ends
				// with an empty list.
				itemResponse.TaxlineResponses = new List<IGbTaxlineResponseData>();

				// Get the Item Response TaxlineResponses
				Sql query = Sql.Builder.Select("[TLR].*")
								   .From("[Declaration].[TaxlineResponse] [TLR]")
									.InnerJoin("[Declaration].[ItemResponseTaxlineResponse] [IRTLR]")
									.On("[IRTLR].[TaxlineResponseID] = [TLR].[TaxlineResponseID]")
								   .Where("[IRTLR].[ItemResponseID] = @0", itemResponse.ItemResponseId);

				List<TaxlineResponsePoco> lineResponses = database.Fetch<TaxlineResponsePoco>(query);

				foreach (TaxlineResponsePoco taxlineResponsePoco in lineResponses)
				{
					IGbTaxlineResponseData itemResponseTaxlineResponsesData = new GbTaxlineResponseData();
					itemResponseTaxlineResponsesData.InjectFrom(taxlineResponsePoco);

					itemResponse.TaxlineResponses.Add(itemResponseTaxlineResponsesData);
				}
			}
		}

		/// <summary>
		/// PetaPoco expands the list argument into the IN clause. For example, a single acceptance
		/// response and no old-type response gives a count of 1 and returns true. Adding one
		/// old-type response makes the count 2 and returns false.
		/// </summary>
		private bool DetermineFirstResponse(IDatabase database, Guid sadHeaderId)
		{
			var resultCount = database.ExecuteScalar<Int32>("SELECT Count(*) FROM [Declaration].[SadResponse] WHERE [SadHeaderID] = @0 AND [ResponseType] IN (@1)", sadHeaderId, new List<Guid>
																{
																	m_AcceptanceResponseTypeId, m_OldResponseTypeId
																});

			return resultCount == 1;
		}

		// Check if the other Taxline responses for "this" entry is already added -> if not add it.
		private void MapTaxlineResponse(IGbSadResponseData sadResponseData, TaxlineResponsePoco taxlineResponsePoco)
		{
			// The list is created lazily on the first taxline row, so it stays null when no row
			// has a taxline.
			if (sadResponseData.SadAcceptanceResponse.TaxlineResponses == null)
			{
				sadResponseData.SadAcceptanceResponse.TaxlineResponses = new List<IGbTaxlineResponseData>();
			}

			// This duplicate check absorbs the repeated rows produced by the join with item
			// responses.
			if (sadResponseData.SadAcceptanceResponse.TaxlineResponses.Any(x => x.TaxLineResponseId.Equals(taxlineResponsePoco.TaxLineResponseId)))
			{
				return;
			}

			IGbTaxlineResponseData taxlineResponseData = new GbTaxlineResponseData();
			taxlineResponseData.InjectFrom(taxlineResponsePoco);
			sadResponseData.SadAcceptanceResponse.TaxlineResponses.Add(taxlineResponseData);
		}

		// Check if the other Item responses for "this" entry is already added -> if not add it.
		private void MapItemResponse(IGbSadResponseData sadResponseData, ItemResponsePoco itemResponsePoco)
		{
			// Same lazy creation as for taxlines. ItemResponses stays null when no row carries an
			// item response, and MapItemResponseSubordinates then does nothing.
			if (sadResponseData.SadAcceptanceResponse.ItemResponses == null)
			{
				sadResponseData.SadAcceptanceResponse.ItemResponses = new List<IGbItemResponseData>();
			}

			// Each item response repeats once per taxline row in the join, so later copies are
			// skipped by id.
			if (sadResponseData.SadAcceptanceResponse.ItemResponses.Any(x => x.ItemResponseId.Equals(itemResponsePoco.ItemResponseId)))
			{
				return;
			}

			IGbItemResponseData itemResponseData = new GbItemResponseData();
			itemResponseData.InjectFrom(itemResponsePoco);
			sadResponseData.SadAcceptanceResponse.ItemResponses.Add(itemResponseData);
		}

		/// <summary>
		/// Mirrors GetDeclarationStatus: a null id gives null, and Single throws if the prefix row
		/// is missing or not unique.
		/// </summary>
		private string GetDanPrefix(IDatabase database, Guid? danPrefixId)
		{
			if (danPrefixId == null)
			{
				return null;
			}

			DanPrefixPoco poco = database.Single<DanPrefixPoco>("WHERE [DanPrefixID] = @0", danPrefixId.Value);

			return poco.Value;
		}

		/// <summary>
		/// Filled from AcceptanceSummaryPoco by InjectFrom, so its property names must match the
		/// poco's column properties to be copied.
		/// </summary>
		private class GbSadAcceptanceSummaryData : IGbSadAcceptanceSummaryData
		{
			public Guid AcceptanceSummaryId { get; set; }
			public Guid SadheaderId { get; set; }
			public DateTime? AcceptanceTime { get; set; }
			public string EntryEpuNumber { get; set; }
			public string EntryNumber { get; set; }
			public Guid? EntryRouteId { get; set; }
			public Guid? StatusOfExportEntryId { get; set; }
			public string Mrn { get; set; }
			public decimal? VatPayable { get; set; }
			public decimal? VatPaid { get; set; }
			public decimal? CustomsDutyPayable { get; set; }
			public decimal? DutyPaid { get; set; }
			public decimal? OtherRevenue { get; set; }
			public decimal? OtherRevenuePaid { get; set; }
			public decimal? RevenuePayable { get; set; }
			public decimal? RevenuePaid { get; set; }
			public decimal? DeferedRevenue { get; set; }
			public decimal? ImmediateRevenue { get; set; }
			public string EntryVersionNumber { get; set; }
			public Guid? IcsCodeId { get; set; }
			public DateTime? EntryTime { get; set; }
		}

		/// <summary>
		/// The concrete result object built by GetGbDeclaration. Properties not assigned by the
		/// mapping code keep their defaults: null for references and nullables, Guid.Empty or zero
		/// otherwise.
		/// </summary>
		private class GbDeclarationData : IGbDeclarationData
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
		/// Filled by InjectFrom in MapValueBuildUp; a property is only copied when the poco has a
		/// property with the same name.
		/// </summary>
		private class DeclarationValueBuildupData : IDeclarationValueBuildupData
		{
			public Guid ValueBuildUpId { get; set; }
			public Guid? ForeignAirportId { get; set; }
			public Guid? FreightChargeCurrencyId { get; set; }
			public Guid? DiscountCurrencyId { get; set; }
			public Guid? InsuranceCurrencyId { get; set; }
			public Guid? OtherChargesDeductionsCurrencyId { get; set; }
			public Guid? VatValueAdjustmentCurrencyId { get; set; }
			public decimal? AirTransportCosts { get; set; }
			public decimal? FreightChargeAmount { get; set; }
			public decimal? DiscountAmount { get; set; }
			public double? DiscountPercent { get; set; }
			public decimal? InsuranceAmount { get; set; }
			public decimal? OtherChargesDeductionsAmount { get; set; }
			public decimal? VatValueAdjustmentAmount { get; set; }
			public string FreightApportionmentCode { get; set; }
		}

		/// <summary>
		/// ItemId must be copied by InjectFrom, because MapItemSubordinates queries previous
		/// documents and packages by it.
		/// </summary>
		private class GbDeclarationItemData : IGbDeclarationItemData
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
		/// One instance is created per PreviousDocument row of an item.
		/// </summary>
		private class GbPreviousDocumentData : IGbPreviousDocumentData
		{
			public Guid PreviousDocumentId { get; set; }
			public Guid ItemId { get; set; }
			public Guid TypeId { get; set; }
			public Guid ClassId { get; set; }
			public string Reference { get; set; }
		}

		/// <summary>
		/// Built from the first joined row in MapResponseData. IsFirstResponse is set afterwards by
		/// DetermineFirstResponse.
		/// </summary>
		private class GbSadResponseData : IGbSadResponseData
		{
			public Guid GbSadResponseId { get; set; }
			public string ResponseType { get; set; }
			public DateTime ResponseTime { get; set; }
			public bool IsFirstResponse { get; set; }
			public IGbSadAcceptanceResponseData SadAcceptanceResponse { get; set; }
			public IList<IGbErrorResponseData> ErrorResponses { get; set; }
		}

		/// <summary>
		/// Used for both header-level taxline responses and those under each item response.
		/// </summary>
		private class GbTaxlineResponseData : IGbTaxlineResponseData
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
		/// ItemResponseId drives both the duplicate check in MapItemResponse and the per-item
		/// taxline query in MapItemResponseSubordinates.
		/// </summary>
		private class GbItemResponseData : IGbItemResponseData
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
		/// One instance is returned by GetParty for each party role found on the header.
		/// </summary>
		private class DeclarationPartyData : IDeclarationPartyData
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
	}
}
