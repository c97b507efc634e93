/*
 * Adds customer relationship management (CRM) additional-information (AI) statements configured
 * against the declaration's trader and declarant accounts onto a CDS declaration and its items.
 * ManageViewObject subscribes to the view object's property changes and item additions, and each
 * event starts a background worker. The worker reads per-account CRM statements through a lazily
 * filled cache, picks the ones not already present by code, and hands them back as
 * AiStatementDetail batches that PopulateDeclaration adds on completion. Statements with no
 * procedure code apply whenever an account is set or an item is added, while those with a
 * procedure code apply only to items whose procedure codes match. PerformManualUpdate applies the
 * same matching straight to domain objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.CdsDeclaration;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
	public class CdsDeclarationCrmAdditionalInformationManager : ICdsDeclarationCrmAdditionalInformationManager
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Account id to that account's CRM statements, already filtered to auto-insert entries
		/// relevant to the import or export direction in force when the entry was loaded; entries
		/// are never removed or refreshed.
		/// </summary>
		private readonly Dictionary<Guid, IList<ICrmCdsAdditionalInformation>> m_Cache = new Dictionary<Guid, IList<ICrmCdsAdditionalInformation>>();
		private ICrmServiceClient m_CrmServiceClient;
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private CdsDeclarationViewObject m_ViewObject;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private bool m_IsImport;

		/// <summary>
		/// Lock object supplied by the caller, so several managers can share it; it guards only the
		/// loading of cache entries.
		/// </summary>
		private readonly object m_CacheLock;
		/// <summary>
		/// Set when a CPC code change starts a worker and cleared when that worker completes, so
		/// additional-procedure-code changes raised in the meantime do not start a second run.
		/// </summary>
		private bool m_ProcessingPropertyChangedForCpcCode;
		/// <summary>
		/// While true, property changes other than the favourites flag itself are ignored, so the
		/// bulk of field writes from a favourite does not trigger a run for each one.
		/// </summary>
		private bool m_ItemCurrentlyBeingPopulatedFromItemFavourites ;

		private 	ICrmServiceClient CrmServiceClient
		{
			// The service client is created on first use and reused afterwards.
			get { return m_CrmServiceClient ?? (m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
		}

		public CdsDeclarationCrmAdditionalInformationManager(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, object cacheLock)
		{
			m_ServiceClientFactory = serviceClientFactory;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_LookupService = lookupService;
			m_CacheLock = cacheLock;
		}

		/// <summary>
		/// Determines if the AI code in question is a header AI code.
		/// </summary>
		/// <param name="code">The code to check.</param>
		/// <returns>True if the AI statement code is a header AI code, otherwise false.</returns>
		private bool IsHeaderAiCode(string code)
		{
			// Lookups are by exact code through a filter string; an unknown code counts as an
			// item-level statement.
			var aiStatement = m_LookupService.GetSingleLookup<ICdsAiStatementCodeLookup>(string.Format("Code = '{0}'", code));
			if (aiStatement == null)
			{
				return false;
			}

			return aiStatement.IsHeader;
		}

		/// <summary>
		/// Works directly on domain objects rather than the view object, but still takes account
		/// ids from the view object, so ManageViewObject must have run first. Header-level
		/// statements go to the declaration's list and the rest go to each item.
		/// </summary>
		public void PerformManualUpdate(ICdsDeclaration cdsDeclaration)
		{
			// Import declarations use the importer's account and export declarations use the
			// exporter's; the declarant's account is always added.
			var crmAiStatements = GetCrmAdditionalInformationFromCache(m_IsImport ? m_ViewObject.Importer.AssociatedAccountId : m_ViewObject.Exporter.AssociatedAccountId, m_ViewObject.Declarant.AssociatedAccountId);
			if (!crmAiStatements.Any())
			{
				return;
			}

			foreach (var item in cdsDeclaration.DeclarationItems)
			{
				PerformManualUpdateForItem(item, crmAiStatements, cdsDeclaration.AdditionalInformation);
			}
		}

		/// <summary>
		/// Passes no header list, so header statements are treated like item statements and added
		/// to the item.
		/// </summary>
		public void PerformManualUpdate(ICdsDeclarationItem item)
		{
			var crmAiStatements = GetCrmAdditionalInformationFromCache(m_IsImport ? m_ViewObject.Importer.AssociatedAccountId : m_ViewObject.Exporter.AssociatedAccountId, m_ViewObject.Declarant.AssociatedAccountId);
			if (!crmAiStatements.Any())
			{
				return;
			}

			PerformManualUpdateForItem(item, crmAiStatements, null);
		}

		/// <summary>
		/// Statements without a procedure code apply to every item; the others apply only when the
		/// item's CPC hash equals the statement's. New entries get Order one past the highest
		/// existing order, so orders 1, 2 and 3 give the next entry order 4.
		/// </summary>
		private void PerformManualUpdateForItem(ICdsDeclarationItem item, IList<ICrmCdsAdditionalInformation> crmAiStatements, IList<ICdsAdditionalInformation> headerAdditionalInformationList)
		{
			// GetCpcHashCode returns -1 unless the item has exactly five additional procedure
			// codes.
			var itemCpcHashCode = GetCpcHashCode(item.ProcedureCode, item.AdditionalProcedureCodes.Select(x => x.Code).ToArray());

			foreach (var crmAiStatement in crmAiStatements)
			{
				if (string.IsNullOrEmpty(crmAiStatement.ProcedureCode) || itemCpcHashCode == GetCpcHashCode(crmAiStatement.ProcedureCode, crmAiStatement.AdditionalProcedureCode1, crmAiStatement.AdditionalProcedureCode2, crmAiStatement.AdditionalProcedureCode3, crmAiStatement.AdditionalProcedureCode4, crmAiStatement.AdditionalProcedureCode5))
				{
					// Header statements are added once per declaration, checked by code, since the
					// same list is passed for every item.
					if (headerAdditionalInformationList != null && IsHeaderAiCode(crmAiStatement.Code))
					{
						var nextAiStatementOrder = (headerAdditionalInformationList.Select(x => x.Order).DefaultIfEmpty().Max()) + 1;

						// Past order 99 only this header statement is skipped and the loop goes on
						// to the next one.
						if (headerAdditionalInformationList.All(x => x.Code != crmAiStatement.Code) && nextAiStatementOrder <= 99)
						{
							var aiStatement = CreateAdditionalInformationDomainObject(crmAiStatement);
							aiStatement.Order = (int)nextAiStatementOrder;
							headerAdditionalInformationList.Add(aiStatement);
						}
					}
					else
					{
						var nextAiStatementOrder = (item.AdditionalInformation.Select(x => x.Order).DefaultIfEmpty().Max()) + 1;

						// Unlike the header branch, reaching order 99 on the item ends the whole
						// method, so any remaining statements, header ones included, are not
						// processed for this item.
						if (nextAiStatementOrder > 99)
						{
							return;
						}

						if (item.AdditionalInformation.All(x => x.Code != crmAiStatement.Code))
						{
							var aiStatement = CreateAdditionalInformationDomainObject(crmAiStatement);
							aiStatement.Order = (int)nextAiStatementOrder;
							item.AdditionalInformation.Add(aiStatement);
						}
					}
				}
			}
		}

		/// <summary>
		/// Calling this again with the same view object is harmless, because each handler is
		/// removed before it is added, which stops duplicate subscriptions. A null view object, or
		/// one of the declaration type compared here, is ignored and leaves the previous view
		/// object in place.
		/// </summary>
		public void ManageViewObject(CdsDeclarationViewObject viewObject)
		{
			if (viewObject == null || viewObject.InternalDeclarationType.Id == Guid.Parse("4E85492A-C613-4333-8135-B040099E3F97"))
			{
				return;
			}

			m_ViewObject = viewObject;
			m_IsImport = m_ViewObject.InternalDeclarationType.Id.IsDeclarationImportType();
			m_ViewObject.PropertyChanged -= OnPropertyChanged;
			m_ViewObject.PropertyChanged += OnPropertyChanged;
			m_ViewObject.DeclarationItemAdded -= OnDeclarationItemAdded;
			m_ViewObject.DeclarationItemAdded += OnDeclarationItemAdded;
		}

		/// <summary>
		/// Only the first matching property name is handled; each branch returns.
		/// </summary>
		private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "PopulatingItemFromItemFavourites")
			{
				HandleDeclarationItemBeingPopulatedFromItemFavourite();
				return;
			}

			if(m_ItemCurrentlyBeingPopulatedFromItemFavourites)
			{
				return;
			}

			// Changing a party's account refreshes every item, using only that account's
			// statements.
			if (e.PropertyName == "AssociatedAccountId" && sender == m_ViewObject.Importer)
			{
				PopulateAiStatementsFromAccountsAsync(m_ViewObject.Items, m_ViewObject.Importer.AssociatedAccountId);
				return;
			}

			if (e.PropertyName == "AssociatedAccountId" && sender == m_ViewObject.Exporter)
			{
				PopulateAiStatementsFromAccountsAsync(m_ViewObject.Items, m_ViewObject.Exporter.AssociatedAccountId);
				return;
			}

			if (e.PropertyName == "AssociatedAccountId" && sender == m_ViewObject.Declarant)
			{
				PopulateAiStatementsFromAccountsAsync(m_ViewObject.Items, m_ViewObject.Declarant.AssociatedAccountId);
				return;
			}

			if (e.PropertyName == "CpcCode")
			{
				// The flag is raised before the worker starts and is lowered in the worker's
				// completion handler.
				m_ProcessingPropertyChangedForCpcCode = true;
				PopulateAiStatementsSpecificToProcedureDetailsAsync(m_ViewObject.DeclarationItemsBindingSource.Current as CdsDeclarationItemViewObject, true);
				return;
			}

			if (e.PropertyName == "AdditionalProcedureCode1" || e.PropertyName == "AdditionalProcedureCode2" ||
				e.PropertyName == "AdditionalProcedureCode3" || e.PropertyName == "AdditionalProcedureCode4" ||
				e.PropertyName == "AdditionalProcedureCode5")
			{
				PopulateAiStatementsSpecificToProcedureDetailsAsync(m_ViewObject.DeclarationItemsBindingSource.Current as CdsDeclarationItemViewObject, false);
				return;
			}

		}

		/// <summary>
		/// Called for each change of the favourites flag. It reads the current item's flag, so that
		/// reading picks up both the start and the end of a favourite being applied.
		/// </summary>
		private void HandleDeclarationItemBeingPopulatedFromItemFavourite()
		{
			var currentDeclarationItem = m_ViewObject.DeclarationItemsBindingSource.Current as CdsDeclarationItemViewObject;

			if (currentDeclarationItem == null)
			{
				return;
			}

			// When this turns false, the CPC-driven run below makes up for the changes that were
			// ignored while it was true.
			m_ItemCurrentlyBeingPopulatedFromItemFavourites = currentDeclarationItem.PopulatingItemFromItemFavourites;

			// Now that we are not populating from item favourites anymore - we need to process the CPC code changes
			if (!m_ItemCurrentlyBeingPopulatedFromItemFavourites)
			{
				PopulateAiStatementsSpecificToProcedureDetailsAsync(currentDeclarationItem, true);
			}
		}

		/// <summary>
		/// Copied items are skipped. A new item first gets the account-level statements, with no
		/// procedure code, from the trader and the declarant, then any that match its procedure
		/// codes.
		/// </summary>
		private void OnDeclarationItemAdded(CdsDeclarationItemViewObject itemViewObject)
		{
			if (itemViewObject.ItemWasCopied)
			{
				return;
			}

			PopulateAiStatementsFromAccountsAsync(new List<CdsDeclarationItemViewObject> { itemViewObject }, m_IsImport ? m_ViewObject.Importer.AssociatedAccountId : m_ViewObject.Exporter.AssociatedAccountId, m_ViewObject.Declarant.AssociatedAccountId);
			PopulateAiStatementsSpecificToProcedureDetailsAsync(itemViewObject, false);
		}

		/// <summary>
		/// The DoWork delegate runs on a background thread and builds the list; the completion
		/// delegate adds it to the view object. A run not caused by a CPC change is dropped while a
		/// CPC-driven run is still pending.
		/// </summary>
		private void PopulateAiStatementsSpecificToProcedureDetailsAsync(CdsDeclarationItemViewObject currentItem, bool isReactingToCpcCodeChanged)
		{
			if (currentItem == null) return;
			if (!isReactingToCpcCodeChanged && m_ProcessingPropertyChangedForCpcCode) return;

			var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
				(sender, args) =>
				{
					// Only statements that carry a procedure code are considered here; the
					// account-level ones are handled by PopulateAiStatementsFromAccountsAsync.
					var crmDocuments = GetCrmAdditionalInformationFromCache(m_IsImport ? m_ViewObject.Importer.AssociatedAccountId : m_ViewObject.Exporter.AssociatedAccountId, m_ViewObject.Declarant.AssociatedAccountId).Where(x => !string.IsNullOrEmpty(x.ProcedureCode)).ToList();

					// Returning leaves args.Result null, which PopulateDeclaration treats as
					// nothing to add.
					if (!crmDocuments.Any())
					{
						return;
					}

					args.Result = GetAiStatementsToPopulateForSingleItem(currentItem, crmDocuments);
				},
				(sender, args) =>
				{
					try
					{
						if (args.Error == null)
						{
							PopulateDeclaration(args.Result as IList<AiStatementDetail>);
							return;
						}

						Logger.Error(x => x.Message("An unexpected error occured when attempting to Populate AiStatements on CDS Declaration related to CPC detail")
							.Exception(args.Error));
					}
					finally
					{
						// Runs even if adding the statements throws, so additional-procedure-code
						// changes are not blocked for good.
						if (isReactingToCpcCodeChanged)
						{
							m_ProcessingPropertyChangedForCpcCode = false;
						}
					}
				});

			worker.RunWorkerAsync();
		}

		/// <summary>
		/// Returns at most one item-level batch for the given item. Header statements are skipped
		/// and codes already on the item, or already chosen in this pass, are not repeated, so
		/// duplicates across the trader's and declarant's accounts are added once.
		/// </summary>
		private IList<AiStatementDetail> GetAiStatementsToPopulateForSingleItem(CdsDeclarationItemViewObject currentItem, IList<ICrmCdsAdditionalInformation> crmDocuments)
		{
			var itemCpcHashCode = GetCpcHashCode(currentItem.CpcCode, currentItem.AdditionalProcedureCode1, currentItem.AdditionalProcedureCode2, currentItem.AdditionalProcedureCode3, currentItem.AdditionalProcedureCode4, currentItem.AdditionalProcedureCode5);

			var aiStatementsToReturn = new List<AiStatementDetail>();
			var additionInformationForItem = new List<ICdsAdditionalInformation>();

			foreach (var crmAiStatement in crmDocuments)
			{
				if (!IsHeaderAiCode(crmAiStatement.Code))
				{
					if (itemCpcHashCode == GetCpcHashCode(crmAiStatement.ProcedureCode, crmAiStatement.AdditionalProcedureCode1, crmAiStatement.AdditionalProcedureCode2, crmAiStatement.AdditionalProcedureCode3, crmAiStatement.AdditionalProcedureCode4, crmAiStatement.AdditionalProcedureCode5) && currentItem.AdditionalInformationList.All(x => x.Code != crmAiStatement.Code) && additionInformationForItem.All(x => x.Code != crmAiStatement.Code))
					{
						var additionalInformation = CreateAdditionalInformationDomainObject(crmAiStatement);
						additionInformationForItem.Add(additionalInformation);
					}
				}
			}

			if (additionInformationForItem.Any())
			{
				aiStatementsToReturn.Add(new AiStatementDetail { ItemNumber = currentItem.ItemNumber, AiStatements = additionInformationForItem });
			}

			return aiStatementsToReturn;
		}

		/// <summary>
		/// A batch of new statements, either for the declaration header (IsHeader true) or for the
		/// item whose number is ItemNumber.
		/// </summary>
		private class AiStatementDetail
		{
			public int ItemNumber { get; set; }
			public bool IsHeader { get; set; }
			public IList<ICdsAdditionalInformation> AiStatements { get; set; }
		}

		/// <summary>
		/// Concatenates the cached lists of each account given, skipping null and empty ids, and
		/// loads a missing account on demand. The second ContainsKey inside the lock keeps two
		/// threads from both loading the same account, which would make Dictionary.Add throw.
		/// </summary>
		private IList<ICrmCdsAdditionalInformation> GetCrmAdditionalInformationFromCache(params Guid?[] accountIds)
		{
			var defaults = new List<ICrmCdsAdditionalInformation>();

			foreach (var accountId in accountIds)
			{
				if (accountId.HasValue && accountId != Guid.Empty)
				{
					if (!m_Cache.ContainsKey(accountId.Value))
					{
						lock (m_CacheLock)
						{
							if (!m_Cache.ContainsKey(accountId.Value))
							{
								PopulateCache(accountId.Value);
							}
						}
					}

					defaults.AddRange(m_Cache[accountId.Value]);
				}
			}

			return defaults;
		}

		/// <summary>
		/// Returns without starting a worker when no account id has a value or there are no items.
		/// Items are matched later by ItemNumber against the view object's current items.
		/// </summary>
		private void PopulateAiStatementsFromAccountsAsync(IList<CdsDeclarationItemViewObject> itemsToUpdate, params Guid?[] accountId)
		{
			if (accountId.All(x => !x.HasValue))
			{
				return;
			}

			if (!itemsToUpdate.Any())
			{
				return;
			}

			var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
				(sender, args) =>
				{
					// Only statements with no procedure code are account-level defaults.
					var crmDocuments = GetCrmAdditionalInformationFromCache(accountId).Where(x => string.IsNullOrEmpty(x.ProcedureCode)).ToList();

					if (!crmDocuments.Any())
					{
						Logger.Debug(x => x.Message("One or more of CRM defaults contained withing the cache have a Procedure code. No AI Statements will be added at this time"));
						return;
					}

					args.Result = GetAiStatementsToPopulate(crmDocuments, itemsToUpdate);
				},
				(sender, args) =>
				{
					if (args.Error == null)
					{
						PopulateDeclaration(args.Result as IList<AiStatementDetail>);
						return;
					}

					Logger.Error(x => x.Message("An unexpected error occured when attempting to Populate AiStatements on CDS Declaration related to an account")
						.Exception(args.Error));
				});

			worker.RunWorkerAsync();
		}

		/// <summary>
		/// Must run on the thread that completes the worker, since it changes the view object. The
		/// declaration and each item are capped at 99 statements, counted from the list size before
		/// adding.
		/// </summary>
		private void PopulateDeclaration(IList<AiStatementDetail> aiStatementsToAdd)
		{
			if (aiStatementsToAdd == null)
			{
				return;
			}

			// The C21 types put everything on the declaration header with no cap, ignoring the
			// header and item split.
			if (new[] { Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20") /*C21 NFD Entry in*/, Guid.Parse("1B004F1B-ACC9-400D-9A40-A89A00884F2F") /*C21 NFD Entry out*/}.Contains(m_ViewObject.InternalDeclarationType.Id))
			{
				UpdateC21TypeDeclarationAiStatements(aiStatementsToAdd);
				return;
			}

			var numberOfAdditionalInformationForDeclaration = m_ViewObject.AdditionalInformationList.Count;

			foreach (var aiStatementItemDetail in aiStatementsToAdd.Where(x => x.IsHeader))
			{
				foreach (var aiStatement in aiStatementItemDetail.AiStatements)
				{
					if (numberOfAdditionalInformationForDeclaration >= 99)
					{
						break;
					}

					m_ViewObject.AddSubordinate<AdditionalInformationViewObject, ICdsAdditionalInformation>(aiStatement);
					numberOfAdditionalInformationForDeclaration++;
				}
			}

			foreach (var aiStatementItemDetail in aiStatementsToAdd.Where(x => !x.IsHeader))
			{
				// First throws if no current item has this item number.
				var itemViewObject = m_ViewObject.Items.First(x => x.ItemNumber == aiStatementItemDetail.ItemNumber);
				var numberOfAdditionalInformationForItem = itemViewObject.AdditionalInformationList.Count;

				foreach (var aiStatement in aiStatementItemDetail.AiStatements)
				{
					if (numberOfAdditionalInformationForItem >= 99)
					{
						break;
					}

					itemViewObject.AddSubordinate<AdditionalInformationViewObject, ICdsAdditionalInformation>(aiStatement);
					numberOfAdditionalInformationForItem++;
				}
			}
		}

		/// <summary>
		///  We ONLY want to populate the additional informations onto the declaration for C21 Declarations - they do not make use of the procedure codes so don't require any other logic
		/// </summary>
		/// <param name="aiStatementsToAdd">The ai statements to add.</param>
		private void UpdateC21TypeDeclarationAiStatements(IList<AiStatementDetail> aiStatementsToAdd)
		{
			// Checks codes against the header list as it grows, so a code already present or met
			// earlier in this call is added only once.
			foreach (var statement in aiStatementsToAdd)
			{
				foreach (var additionalInformation in statement.AiStatements)
				{
					if (m_ViewObject.AdditionalInformationList.All(x => x.Code != additionalInformation.Code))
					{
						m_ViewObject.AddSubordinate<AdditionalInformationViewObject, ICdsAdditionalInformation>(additionalInformation);
					}
				}
			}			
		}

		/// <summary>
		/// Builds one header batch for header codes not yet on the declaration, and one batch for
		/// each item in itemsToUpdate holding the non-header codes it still lacks. Items are picked
		/// from the view object by matching ItemNumber.
		/// </summary>
		private IList<AiStatementDetail> GetAiStatementsToPopulate(IList<ICrmCdsAdditionalInformation> crmDefaults, IList<CdsDeclarationItemViewObject> itemsToUpdate)
		{
			var aiStatementsToReturn = new List<AiStatementDetail>();

			// A header batch is added even when every header code is already present, but its
			// AiStatements list is then empty and adds nothing.
			var crmHeaderAiStatements = crmDefaults.Where(x => IsHeaderAiCode(x.Code)).ToList();
			if (crmHeaderAiStatements.Any())
			{
				aiStatementsToReturn.Add(CreateHeaderAiStatementDetail(crmHeaderAiStatements));
			}

			foreach (var declarationItem in m_ViewObject.Items.Where(x => itemsToUpdate.Any(i => i.ItemNumber == x.ItemNumber)))
			{
				var additionalInformationForItem = new List<ICdsAdditionalInformation>();

				foreach (var crmAiStatement in crmDefaults)
				{
					if (!IsHeaderAiCode(crmAiStatement.Code))
					{
						if (declarationItem.AdditionalInformationList.All(x => x.Code != crmAiStatement.Code) && additionalInformationForItem.All(x => x.Code != crmAiStatement.Code))
						{
							additionalInformationForItem.Add(CreateAdditionalInformationDomainObject(crmAiStatement));
						}
					}
				}

				if (additionalInformationForItem.Any())
				{
					aiStatementsToReturn.Add(new AiStatementDetail { ItemNumber = declarationItem.ItemNumber, AiStatements = additionalInformationForItem });
				}
			}

			return aiStatementsToReturn;
		}

		private AiStatementDetail CreateHeaderAiStatementDetail(IList<ICrmCdsAdditionalInformation> headerAiStatements)
		{
			var additionalInformation = new List<ICdsAdditionalInformation>();

			foreach (var aiStatement in headerAiStatements)
			{
				if (m_ViewObject.AdditionalInformationList.All(x => x.Code != aiStatement.Code) && additionalInformation.All(x => x.Code != aiStatement.Code))
				{
					additionalInformation.Add(CreateAdditionalInformationDomainObject(aiStatement));
				}
			}

			return new AiStatementDetail { IsHeader = true, AiStatements = additionalInformation };
		}

		/// <summary>
		/// Only the code and description are copied; the order is left to the caller.
		/// </summary>
		private ICdsAdditionalInformation CreateAdditionalInformationDomainObject(ICrmCdsAdditionalInformation crmCdsAdditionalInformation)
		{
			var additionalInfo = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionalInformation>();
			additionalInfo.Code = crmCdsAdditionalInformation.Code;
			additionalInfo.Description = crmCdsAdditionalInformation.Description;
			return additionalInfo;
		}

		/// <summary>
		/// Combines the CPC code with the five additional codes sorted, so the same codes in any
		/// slot order give equal values. For example, additional codes ("B", "A", null, null, null)
		/// and ("A", null, "B", null, null) hash alike. Equal hashes are taken as a match.
		/// </summary>
		private int GetCpcHashCode(string cpcCode, params string[] additionalProcedureCodes)
		{
			// Any other count of additional codes gives -1.
			if (additionalProcedureCodes.Length != 5)
			{
				return -1;
			}

			// The default comparer sorts nulls first.
			var orderedCodes = additionalProcedureCodes.OrderBy(x => x).ToList();

			unchecked
			{
				int hash = 17;
				
				// The usual multiply-by-23 combine; unchecked lets it wrap around instead of
				// throwing on overflow.
				hash = hash * 23 + GenerateHash(cpcCode);
				hash = hash * 23 + GenerateHash(orderedCodes[0]);
				hash = hash * 23 + GenerateHash(orderedCodes[1]);
				hash = hash * 23 + GenerateHash(orderedCodes[2]);
				hash = hash * 23 + GenerateHash(orderedCodes[3]);
				hash = hash * 23 + GenerateHash(orderedCodes[4]);

				return hash;
			}
		}

		/// <summary>
		/// Null hashes like an empty string, so a missing code and an empty code match each other.
		/// </summary>
		private int GenerateHash(string value)
		{
			if (value == null)
			{
				return string.Empty.GetHashCode();
			}
			
			return value.GetHashCode();
		}

		/// <summary>
		/// A code with no lookup entry counts as relevant to both directions; otherwise the
		/// lookup's import or export flag decides, depending on m_IsImport.
		/// </summary>
		private bool AdditionInfoTypeIsRelevantToDeclarationType(string code)
		{
			var relevantType = m_LookupService.GetSingleLookup<ICdsAiStatementCodeLookup>(string.Format("Code = '{0}'", code));
			if (relevantType == null)
			{
				return true;
			}

			if (m_IsImport)
			{
				return relevantType.IsImport;
			}

			return relevantType.IsExport;
		}

		private void PopulateCache(Guid accountId)
		{
			var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountId);
			// Each statement costs one lookup call while the cache is filled, and the result is
			// stored even when the filtered list is empty, so the service is not asked for that
			// account again.
			m_Cache.Add(accountId, CrmServiceClient.GetCdsAdditionalInformation(identifier).Where(x => x.AutoInsertIntoDeclaration && AdditionInfoTypeIsRelevantToDeclarationType(x.Code)).ToList());
		}

		/// <summary>
		/// Removes both event handlers so the view object no longer raises them into this manager.
		/// </summary>
		public void TearDown()
		{
			if (m_ViewObject == null)
			{
				return;
			}

			m_ViewObject.DeclarationItemAdded -= OnDeclarationItemAdded;
			m_ViewObject.PropertyChanged -= OnPropertyChanged;
		}
	}
}
