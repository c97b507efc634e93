/*
 * Imports external removal rows, validates them, and turns the valid ones into stock removals
 * against available stock. ProcessImportedRemovalRows loads rows by ID, keeps those in one of two
 * accepted states, pairs each with its header's depositor and site, moves them to an in-progress
 * state and queues them with the caller's credential. The queue's Enqueued event runs
 * OnMessageEnqueued, which drains the queue under a lock one row at a time. Each row is validated,
 * matched to stock, split across stock items and handed to ExternalRemovalCreateStockRemovalsImpl,
 * ending in a processed state with stockItemUpdated messages or in the processed-with-errors state
 * with error text. Validation fills customer, country and currency on the per-row object that the
 * allocation step later reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.CustomsWarehousingService.CreateStockRemovals;
using CYRETIX.Sequoia.CustomsWarehousingService.Proxies;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.UserService;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExternalRemovalDataImpl
{
	/// <summary>
	/// Queues imported removal rows and processes them one after another, recording each row's
	/// outcome as a state change on the row itself.
	/// </summary>
	internal class SdfRemovalRowProcessor : ISdfRemovalRowProcessor
	{
		private readonly ICustomsWarehousingDataProvider m_CustomsWarehousingDataProvider;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IUserServiceClient m_UserServiceClient;
		private readonly IPublisherServiceProxy m_PublisherServiceProxy;
		/// <summary>
		/// Held for a whole drain of the queue, so only one thread processes rows at a time.
		/// </summary>
		private readonly object m_LockObject = new object();
		/// <summary>
		/// Work queue; its Enqueued event is wired to OnMessageEnqueued in the constructor, so
		/// adding an item starts a drain.
		/// </summary>
		private readonly NotifiableQueue<ExternalRemovalDataContext> m_NotifiableQueue;
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Set while a drain is running so further Enqueued events return at once; the running loop
		/// picks up their items because it keeps going while Count is above zero.
		/// </summary>
		private bool m_Processing;

		public SdfRemovalRowProcessor(ICustomsWarehousingDataProvider dataProvider, 
			ISequoiaEntityLookupService lookupService, 
			IDomainEntitiesProvider domainEntitiesProvider,
			IUserServiceClient userServiceClient)
		{
			m_CustomsWarehousingDataProvider = dataProvider;
			m_LookupService = lookupService;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_UserServiceClient = userServiceClient;

			// Built here rather than passed in; used only to publish stockItemUpdated after
			// removals are created.
			m_PublisherServiceProxy = new PublisherServiceProxy();

			m_NotifiableQueue = new NotifiableQueue<ExternalRemovalDataContext>();
			m_NotifiableQueue.Enqueued += OnMessageEnqueued;
		}

		/// <summary>
		/// Rows come back in the order the provider returns them, are filtered, and the survivors
		/// are marked before being queued, so a row outside the accepted states is not touched at
		/// all.
		/// </summary>
		public void ProcessImportedRemovalRows(IList<Guid> externalRemovalRowIds, ICredential credential)
		{
			Logger.Debug(x => x.Message("Processing ProcessImportedRemovalRows"));

			var rowDataList = m_CustomsWarehousingDataProvider.GetExternalRemovalRows(externalRemovalRowIds);
			var filteredRemovalDataList = GetFilteredExternalRemovalDataList(rowDataList);

			// Nothing matched the accepted states, so no state update and no queueing happen.
			if (!filteredRemovalDataList.Any())
				return;

			var externalRemovalRowIdsToUpdate = filteredRemovalDataList.Select(filteredExternalRemovalData => filteredExternalRemovalData.Row.ExternalRemovalRowId).ToList();

			//To prevent repeat processing we must update their states immediately so another instance of this service will not classify them as 
			//'Awaiting Processing'
			m_CustomsWarehousingDataProvider.UpdateExternalRemovalRowsState(externalRemovalRowIdsToUpdate,
				new Guid("9EA69E48-325F-4736-9EC7-207A72474FA5"),
				credential.UserId);

			// Each row keeps the credential of the call that imported it; that user ID is written
			// as ModifiedBy when the row's state changes later.
			foreach (var externalRemovalData in filteredRemovalDataList)
			{
				m_NotifiableQueue.Enqueue(new ExternalRemovalDataContext(externalRemovalData, credential));
			}
		}

		/// <summary>
		/// Drains the whole queue in one go. A row that throws is logged and set to the
		/// processed-with-errors state, and the loop carries on with the next row rather than
		/// stopping.
		/// </summary>
		private void OnMessageEnqueued(object sender, EventArgs e)
		{
			if (m_Processing) return;

			lock (m_LockObject)
			{
				try
				{
					// Reset in the finally block so a later Enqueued event can start a new drain
					// even if the loop exits by an exception.
					m_Processing = true;

					while (m_NotifiableQueue.Count > 0)
					{
						var externalRemovalDataContext = m_NotifiableQueue.Dequeue();

						try
						{
							Logger.Debug(x => x.Message(string.Format("Processing row with Id : [{0}]", externalRemovalDataContext.ExternalRemovalData.Row.ExternalRemovalRowId)));
							ProcessExternalRemovalDataRow(externalRemovalDataContext);
						}
						catch (Exception ex)
						{
							// The row ID is read with a null-conditional, so the state update
							// below runs only when a row and its ID are present.
							var externalRemovalRowId = externalRemovalDataContext.ExternalRemovalData.Row?.ExternalRemovalRowId;

							Logger.Error(x => x.Message("An unexpected exception occurred attempting to process external removal row with ID: [{0}]", externalRemovalRowId).Exception(ex));

							if (externalRemovalRowId.HasValue)
							{
								Logger.Info(x => x.Message("Updating state of external removal row to Processed with errors"));

								// The state set here is the same one used by
								// SetExternalRemovalRowStateToProcessedWithErrors, but written
								// through the bulk update, so no error text is stored for an
								// unexpected exception.
								m_CustomsWarehousingDataProvider.UpdateExternalRemovalRowsState(new List<Guid>
																		{
																			externalRemovalRowId.Value
																		},
																		new Guid("256F4718-488E-437E-A80F-C0D2CF02384D"), 
																		externalRemovalDataContext.Credential.UserId);
							}
						}
					}
				}
				finally
				{
					m_Processing = false;
				}
			}
		}

		/// <summary>
		/// Returns an empty list for a null input or when no row is in an accepted state. Otherwise
		/// it loads each distinct header once and emits the header's copy of every matching row, so
		/// Row comes from the header data rather than from the input list.
		/// </summary>
		private List<FilteredExternalRemovalData> GetFilteredExternalRemovalDataList(IList<IExternalRemovalRowData> rowDataList)
		{
			var filteredRemovalDataList = new List<FilteredExternalRemovalData>();

			if (rowDataList == null) return filteredRemovalDataList;

			// Two states are accepted; the second is the processed-with-errors state, so rows that
			// failed before are picked up again when their IDs are passed in.
			var filteredRowDataList = rowDataList.Where(rowData => rowData.StateId == new Guid("27DBF2EF-5C8C-4760-A41D-483E11A7D0F9") ||
															rowData.StateId == new Guid("256F4718-488E-437E-A80F-C0D2CF02384D")).ToList();
												
			if (!filteredRowDataList.Any()) return filteredRemovalDataList;

			// Distinct keeps each header to one load: five rows under two headers cause two
			// GetExternalRemovalHeaderData calls.
			var externalRemovalHeaderIds = filteredRowDataList.Select(x => x.ExternalRemovalHeaderId).Distinct().ToList();
			IList<IExternalRemovalHeaderData> headerDataList = new List<IExternalRemovalHeaderData>();

			externalRemovalHeaderIds.ForEach(x => headerDataList.Add(m_CustomsWarehousingDataProvider.GetExternalRemovalHeaderData(x)));

			foreach (var headerData in headerDataList)
			{
				var rows = headerData.ExternalRemovalRows;

				// Only header rows whose IDs were in the filtered set are kept, so other rows of
				// the same header are left out.
				foreach (var row in rows.Where(x => filteredRowDataList.Select(filteredRow => filteredRow.ExternalRemovalRowId).Contains(x.ExternalRemovalRowId)).ToList())
				{
					filteredRemovalDataList.Add(new FilteredExternalRemovalData
					{
						Depositor = headerData.DepositorId,
						Site = headerData.SiteId,
						Row = row
					});
				}
			}

			return filteredRemovalDataList;
		}

		/// <summary>
		/// Pipeline for one row: validate, find stock, build the allocation, create removals, mark
		/// processed, publish. Validation and stock checks set the error state themselves, so each
		/// early return here has already recorded why.
		/// </summary>
		private void ProcessExternalRemovalDataRow(ExternalRemovalDataContext removalDataContext)
		{
			var externalRemovalData = removalDataContext.ExternalRemovalData;
			if (!IsExternalRemovalDataRowValid(removalDataContext))
				return;

			Logger.Debug(x => x.Message(string.Format("Attempting to get available stock items for Product Code: [{0}]", externalRemovalData.Row.ProductCode)));

			// Returns an empty list after recording the error state when there is no stock or not
			// enough of it.
			var availableStockItems = GetValidatedAvailableStockItems(removalDataContext);

			if (!availableStockItems.Any()) return;

			var createRemovals = CreateRemovalsObject(externalRemovalData, availableStockItems);
			var createExternalRemovalsImpl = new ExternalRemovalCreateStockRemovalsImpl(m_CustomsWarehousingDataProvider, m_DomainEntitiesProvider, m_LookupService, m_UserServiceClient);
			var createdStockRemovals = createExternalRemovalsImpl.CreateStockRemovals(externalRemovalData.Row, createRemovals, removalDataContext.Credential);

			// When no removals come back, the row is left in whatever state it had, with no
			// processed state and no messages.
			if (createdStockRemovals == null || !createdStockRemovals.Any())
				return;

			SetExternalRemovalRowStateToProcessed(externalRemovalData.Row, removalDataContext.Credential);

			// One stockItemUpdated message per created removal, carrying the binary-serialized
			// identifier of the stock record item it touched.
			foreach (var createdStockRemoval in createdStockRemovals)
			{
				var entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IStockRecordItem>(((IUniqueIdentifier)createdStockRemoval.StockRecordItem).Id);

				m_PublisherServiceProxy.PublishMessage("multicast",
					 "stockItemUpdated",
					 Utilities.BinarySerializeObject(entityIdentifier));
			}
		}

		private void SetExternalRemovalRowStateToProcessed(IExternalRemovalRowData rowData, ICredential credential)
		{
			SetExternalRemovalRowState(rowData, "2FD5A1A3-5AFE-4088-B33C-959F283E98E3", string.Empty, credential);
		}

		private void SetExternalRemovalRowStateToProcessedWithErrors(IExternalRemovalRowData rowData, string errorText, ICredential credential)
		{
			SetExternalRemovalRowState(rowData, "256F4718-488E-437E-A80F-C0D2CF02384D", errorText, credential);
		}

		/// <summary>
		/// Writes state, error text, modification time and user onto the row and saves it through
		/// the data provider. Error text is cut to 120 characters, so a 150-character message keeps
		/// its first 120 and null becomes an empty string.
		/// </summary>
		private void SetExternalRemovalRowState(IExternalRemovalRowData rowData, string stateGuid, string errorText, ICredential credential)
		{
			rowData.StateId = new Guid(stateGuid);
			rowData.ProcessingErrorText = string.IsNullOrEmpty(errorText) ? string.Empty : errorText.Length <=120 ? errorText: errorText.Substring(0,120);
			rowData.ModifiedOn = DateTime.Now;
			rowData.ModifiedBy = credential.UserId;

			m_CustomsWarehousingDataProvider.UpdateExternalRemovalRowData(rowData);
		}
		
		/// <summary>
		/// All six checks run even after one fails, so every problem is reported together. The
		/// customer, country and currency checks also store their lookups on the row object, which
		/// CreateRemovalsObject reads later, so this must run first.
		/// </summary>
		private bool IsExternalRemovalDataRowValid(ExternalRemovalDataContext removalDataContext)
		{
			var filteredExternalRemovalData = removalDataContext.ExternalRemovalData;

			var isRemovalDateValid = IsRemovalDateValid(filteredExternalRemovalData);
			var isCpcValid = IsCpcValid(filteredExternalRemovalData);
			var isRemovalQuantitySpecified = IsRemovalQuantitySpecified(filteredExternalRemovalData);
			var isValidCustomer = IsValidCustomer(filteredExternalRemovalData);
			var isValidDestinationCountry = IsValidDestinationCountry(filteredExternalRemovalData);
			var isValidSalesInWarehouseCurrency = IsValidSalesInWarehouseCurrency(filteredExternalRemovalData);

			// Each failed check adds its text followed by a semicolon, except the last one. A row
			// missing both date and customer gets "Removal Date required;Customer required;".
			StringBuilder errorBuilder = new StringBuilder();

			if (!isRemovalDateValid.IsValid)
			{
				errorBuilder.Append(isRemovalDateValid.ErrorText + ";");
			}

			if (!isCpcValid.IsValid)
			{
				errorBuilder.Append(isCpcValid.ErrorText + ";");
			}

			if (!isRemovalQuantitySpecified.IsValid)
			{
				errorBuilder.Append(isRemovalQuantitySpecified.ErrorText + ";");
			}

			if (!isValidCustomer.IsValid)
			{
				errorBuilder.Append(isValidCustomer.ErrorText + ";");
			}

			if (!isValidDestinationCountry.IsValid)
			{
				errorBuilder.Append(isValidDestinationCountry.ErrorText + ";");
			}

			if (!isValidSalesInWarehouseCurrency.IsValid)
			{
				errorBuilder.Append(isValidSalesInWarehouseCurrency.ErrorText);
			}

			// Writes the error state only when some check failed; a valid row is not saved here.
			if (errorBuilder.Length > 0)
			{
				SetExternalRemovalRowStateToProcessedWithErrors(filteredExternalRemovalData.Row,
					errorBuilder.ToString(),
					removalDataContext.Credential);
			}

			return (errorBuilder.Length == 0);
		}

		/// <summary>
		/// Fails when the date is missing or its calendar day is after today on the local clock;
		/// time of day is ignored, so any time today passes.
		/// </summary>
		private FilteredExternalRemovalDataValidationObject IsRemovalDateValid(FilteredExternalRemovalData filteredExternalRemovalData)
		{
			if (!filteredExternalRemovalData.Row.RemovalDate.HasValue)
			{
				return new FilteredExternalRemovalDataValidationObject
				{
					IsValid = false,
					ErrorText = "Removal Date required",
				};
			}

			return filteredExternalRemovalData.Row.RemovalDate.Value.Date > DateTime.Now.Date
					? new FilteredExternalRemovalDataValidationObject { IsValid = false, ErrorText = "Removal Date cannot be in the future" }
					: new FilteredExternalRemovalDataValidationObject { IsValid = true };
		}

		/// <summary>
		/// Fails on a null or empty code, or when no CPC lookup matches it by Code.
		/// </summary>
		private FilteredExternalRemovalDataValidationObject IsCpcValid(FilteredExternalRemovalData filteredExternalRemovalData)
		{
			if (string.IsNullOrEmpty(filteredExternalRemovalData.Row.RemovalCpcCode))
			{
				Logger.Debug(x => x.Message(string.Format("External removal data row [{0}] has empty cpc code", filteredExternalRemovalData.Row.ExternalRemovalRowId)));
				return new FilteredExternalRemovalDataValidationObject
				{
					IsValid = false,
					ErrorText = "Cpc required",
				};
			}

			var cpcCodeLookup = m_LookupService.GetSingleLookup<ICpcCodeLookup>("Code = '{0}'", filteredExternalRemovalData.Row.RemovalCpcCode);

			if (cpcCodeLookup == null)
			{
				Logger.Debug(x => x.Message(string.Format("External removal data row [{0}] has invalid cpc code", filteredExternalRemovalData.Row.ExternalRemovalRowId)));
				return new FilteredExternalRemovalDataValidationObject
				{
					IsValid = false,
					ErrorText = "Cpc does not exist",
				};
			}

			return new FilteredExternalRemovalDataValidationObject { IsValid = true };
		}

		/// <summary>
		/// Passes only for a value above zero; null, zero and negative all give the same "Removal
		/// Qty required" text.
		/// </summary>
		private FilteredExternalRemovalDataValidationObject IsRemovalQuantitySpecified(FilteredExternalRemovalData filteredExternalRemovalData)
		{
			if (filteredExternalRemovalData.Row.RemovalQuantity.HasValue)
			{
				if (filteredExternalRemovalData.Row.RemovalQuantity.Value > 0)
					return new FilteredExternalRemovalDataValidationObject { IsValid = true };
			}

			return new FilteredExternalRemovalDataValidationObject
			{
				IsValid = false,
				ErrorText = "Removal Qty required",
			};
		}

		/// <summary>
		/// On success stores the account's entity identifier as Customer, which becomes the removal
		/// request's customer.
		/// </summary>
		private FilteredExternalRemovalDataValidationObject IsValidCustomer(FilteredExternalRemovalData filteredExternalRemovalData)
		{

			if (string.IsNullOrEmpty(filteredExternalRemovalData.Row.RemovalCustomerShortCode))
			{
				Logger.Debug(x => x.Message(string.Format("External removal data row [{0}] has empty customer short code", filteredExternalRemovalData.Row.ExternalRemovalRowId)));
				return new FilteredExternalRemovalDataValidationObject
				{
					IsValid = false,
					ErrorText = "Customer required"
				};
			}

			var accountLookup = m_LookupService.GetSingleLookup<IAccountLookup>("ShortCode = '{0}'", filteredExternalRemovalData.Row.RemovalCustomerShortCode);

			if (accountLookup == null)
			{
				Logger.Debug(x => x.Message(string.Format("External removal data row [{0}] has invalid customer short code", filteredExternalRemovalData.Row.ExternalRemovalRowId)));
				return new FilteredExternalRemovalDataValidationObject
				{
					IsValid = false,
					ErrorText = "Customer does not exist"
				};
			}

			filteredExternalRemovalData.Customer = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(accountLookup);
			return new FilteredExternalRemovalDataValidationObject { IsValid = true };
		}

		/// <summary>
		/// Looks up the country by IsoCode and on success stores the lookup as DestinationCountry
		/// for the removal request.
		/// </summary>
		private FilteredExternalRemovalDataValidationObject IsValidDestinationCountry(FilteredExternalRemovalData filteredExternalRemovalData)
		{
			if (string.IsNullOrEmpty(filteredExternalRemovalData.Row.DestinationCountryCode))
			{
				Logger.Debug(x => x.Message(string.Format("External removal data row [{0}] has empty destination country code", filteredExternalRemovalData.Row.ExternalRemovalRowId)));
				return new FilteredExternalRemovalDataValidationObject
				{
					IsValid = false,
					ErrorText = "Destination required",
				};
			}

			var countryLookup = m_LookupService.GetSingleLookup<ICountryLookup>("IsoCode = '{0}'", filteredExternalRemovalData.Row.DestinationCountryCode);

			if (countryLookup == null)
			{
				Logger.Debug(x => x.Message(string.Format("External removal data row [{0}] has invalid destination country code", filteredExternalRemovalData.Row.ExternalRemovalRowId)));
				return new FilteredExternalRemovalDataValidationObject
				{
					IsValid = false,
					ErrorText = "Destination invalid",
				};
			}

			filteredExternalRemovalData.DestinationCountry = countryLookup;
			return new FilteredExternalRemovalDataValidationObject { IsValid = true };
		}

		/// <summary>
		/// Value and currency must be given together. When both are absent the check passes with
		/// WarehouseValueCurrency left null; when both are present the code must match a currency
		/// lookup.
		/// </summary>
		private FilteredExternalRemovalDataValidationObject IsValidSalesInWarehouseCurrency(FilteredExternalRemovalData filteredExternalRemovalData)
		{
			if (!IsSalesInWarehouseCurrencyAndValueInMutuallyInclusiveState(filteredExternalRemovalData))
			{
				Logger.Debug(x => x.Message(string.Format("External removal data row [{0}] should contain both sales in warehouse currency and value set or not set", filteredExternalRemovalData.Row.ExternalRemovalRowId)));
				return new FilteredExternalRemovalDataValidationObject
				{
					IsValid = false,
					ErrorText = "Both sales in warehouse currency and value should be set or not set",
				};
			}

			if (!string.IsNullOrEmpty(filteredExternalRemovalData.Row.SaleInWarehouseCurrencyCode))
			{
				var currencyLookup = m_LookupService.GetSingleLookup<ICurrencyLookup>("Code = '{0}'", filteredExternalRemovalData.Row.SaleInWarehouseCurrencyCode);

				if (currencyLookup == null)
				{
					Logger.Debug(x => x.Message(string.Format("External removal data row [{0}] has invalid sales in warehouse currency code", filteredExternalRemovalData.Row.ExternalRemovalRowId)));
					return new FilteredExternalRemovalDataValidationObject
					{
						IsValid = false,
						ErrorText = "Invalid sales in warehouse currency code",
					};
				}
				filteredExternalRemovalData.WarehouseValueCurrency = currencyLookup;
			}

			return new FilteredExternalRemovalDataValidationObject { IsValid = true };
		}

		/// <summary>
		/// True when both are absent or both are present. A value with no code, or a code with no
		/// value, gives false.
		/// </summary>
		private bool IsSalesInWarehouseCurrencyAndValueInMutuallyInclusiveState(FilteredExternalRemovalData filteredExternalRemovalData)
		{
			if (!filteredExternalRemovalData.Row.SaleInWarehouseValue.HasValue
				&& string.IsNullOrEmpty(filteredExternalRemovalData.Row.SaleInWarehouseCurrencyCode))
			{
				return true;
			}

			return (filteredExternalRemovalData.Row.SaleInWarehouseValue.HasValue
					&& !string.IsNullOrEmpty(filteredExternalRemovalData.Row.SaleInWarehouseCurrencyCode));
		}

		/// <summary>
		/// Returns stock summaries for the row's product, depositor and site, or an empty list
		/// after setting the error state. Example: a removal of 12 against items with 5 and 6
		/// remaining (sum 11) fails with the quantity error.
		/// </summary>
		private IList<IAvailableQuantityStockItemSummary> GetValidatedAvailableStockItems(ExternalRemovalDataContext removalDataContext)
		{
			var externalRemovalData = removalDataContext.ExternalRemovalData;
			var availableStockItemSummaryDatas = m_CustomsWarehousingDataProvider.GetAvailableQuantityStockItemSummaryData(
						externalRemovalData.Row.ProductCode,
						externalRemovalData.Depositor,
						externalRemovalData.Site);

			if (availableStockItemSummaryDatas == null || !availableStockItemSummaryDatas.Any())
			{
				Logger.Debug(x => x.Message(string.Format("External removal data row [{0}] has no stock items", externalRemovalData.Row.ExternalRemovalRowId)));
				SetExternalRemovalRowStateToProcessedWithErrors(externalRemovalData.Row,
					"No stock items",
					removalDataContext.Credential);

				return new List<IAvailableQuantityStockItemSummary>();
			}

			//if there is a quantity specified, check to see if the total quantity available is less that the specified quantity. if it is, then
			//the removal should be failed
			if (externalRemovalData.Row.RemovalQuantity.HasValue)
			{
				if (externalRemovalData.Row.RemovalQuantity.Value > availableStockItemSummaryDatas.Sum(x => x.QuantityRemaining))
				{
					Logger.Debug(
						x =>
						x.Message(
							string.Format("External removal data row [{0}] has Qty to remove exceeding that of the available sum of the stock items' remaining quantity",
										  externalRemovalData.Row.ExternalRemovalRowId)));

					SetExternalRemovalRowStateToProcessedWithErrors(externalRemovalData.Row,
						"Quantity to remove exceeds available stock items remaining quantity", removalDataContext.Credential);

					return new List<IAvailableQuantityStockItemSummary>();
				}
			}

			return availableStockItemSummaryDatas;
		}

		/// <summary>
		/// Builds the request from the validated row and splits the removal quantity across stock
		/// items. Returns null when the quantity is null, which validation has already ruled out
		/// for rows that reach this point.
		/// </summary>
		private ICreateRemovals CreateRemovalsObject(FilteredExternalRemovalData filteredExternalRemovalData, IList<IAvailableQuantityStockItemSummary> stockItemSummaryDataList)
		{
			var createRemovals = new CreateRemovalsRequest();

			createRemovals.Customer = filteredExternalRemovalData.Customer;
			createRemovals.DestinationCountry = filteredExternalRemovalData.DestinationCountry;
			createRemovals.RemovalCpcCode = filteredExternalRemovalData.Row.RemovalCpcCode;

			if (filteredExternalRemovalData.Row.RemovalDate.HasValue)
				createRemovals.RemovalDate = filteredExternalRemovalData.Row.RemovalDate.Value;

			createRemovals.RemovalReference = filteredExternalRemovalData.Row.StockRemovalReference;
			createRemovals.WarehouseValueCurrency = filteredExternalRemovalData.WarehouseValueCurrency;
			createRemovals.WarehouseValue = filteredExternalRemovalData.Row.SaleInWarehouseValue;
			createRemovals.RemovalsToCreate = new List<ICreateRemoval>();

			if (filteredExternalRemovalData.Row.RemovalQuantity == null)
				return null;

			// A CPC code starting with "3" is treated as an export removal, which decides below
			// whether duty-paid stock comes first.
			var isExportRemoval = !string.IsNullOrEmpty(filteredExternalRemovalData.Row.RemovalCpcCode) &&
								  filteredExternalRemovalData.Row.RemovalCpcCode.StartsWith("3");
			var remainingQtyToRemove = (decimal)filteredExternalRemovalData.Row.RemovalQuantity;

			// Items whose DutyPaid matches the removal type sort first: duty-paid for non-export,
			// not duty-paid for export. Within each group the oldest IntoWarehouseDateTime comes
			// first.
			foreach (var sisSummaryData in stockItemSummaryDataList
												.OrderByDescending(stockItemSummaryData => stockItemSummaryData.DutyPaid == !isExportRemoval)
												.ThenBy(stockItemSummaryData => stockItemSummaryData.IntoWarehouseDateTime))
			{
				// Example: quantity 10 against items with 4, 5 and 8 remaining makes removals of
				// 4, 5 and 1; the remainder goes 10, 6, 1, -7, and the loop stops before a fourth
				// item.
				if (remainingQtyToRemove <= 0)
					break;

				createRemovals.RemovalsToCreate.Add(new CreateRemoval
				{
					StockItemNumber = sisSummaryData.ItemNumber,
					QuantityToRemove = Math.Min(sisSummaryData.QuantityRemaining, remainingQtyToRemove)
				});

				// Subtracting the full remaining quantity can push this below zero, which ends the
				// loop at the next item.
				remainingQtyToRemove = remainingQtyToRemove - sisSummaryData.QuantityRemaining;
			}

			return createRemovals;
		}


		/// <summary>
		/// Per-row working data: header depositor and site from filtering, plus lookups filled in
		/// during validation.
		/// </summary>
		private class FilteredExternalRemovalData
		{
			public Guid Depositor { get; set; }
			public Guid Site { get; set; }
			public IEntityIdentifier Customer { get; set; }
			public ICountryLookup DestinationCountry { get; set; }
			public ICurrencyLookup WarehouseValueCurrency { get; set; }
			public IExternalRemovalRowData Row { get; set; }
		}
		
		/// <summary>
		/// Request handed to CreateStockRemovals; Epu, EntryNumber, EntryDate and
		/// MovementReferenceNumber are left at their defaults by this class.
		/// </summary>
		private class CreateRemovalsRequest : ICreateRemovals
		{
			public IEntityIdentifier Customer { get; set; }
			public ICountryLookup DestinationCountry { get; set; }
			public string RemovalCpcCode { get; set; }
			public DateTime RemovalDate { get; set; }
			public string RemovalReference { get; set; }
			public ICurrencyLookup WarehouseValueCurrency { get; set; }
			public decimal? WarehouseValue { get; set; }
			public string Epu { get; set; }
			public string EntryNumber { get; set; }
			public DateTime? EntryDate { get; set; }
			public string MovementReferenceNumber { get; set; }

			public IList<ICreateRemoval> RemovalsToCreate { get; set; } 
		}

		/// <summary>
		/// One allocation line: a stock item number and the quantity to take from it.
		/// </summary>
		private class CreateRemoval : ICreateRemoval
		{
			public int StockItemNumber { get; set; }
			public decimal QuantityToRemove { get; set; }
		}

		/// <summary>
		/// Result of one validation check; ErrorText is set only when IsValid is false.
		/// </summary>
		private class FilteredExternalRemovalDataValidationObject
		{
			public bool IsValid { get; set; }
			public string ErrorText { get; set; }
		}

		/// <summary>
		/// Queue item pairing a row with the credential of the import call that queued it.
		/// </summary>
		private class ExternalRemovalDataContext
		{
			public FilteredExternalRemovalData ExternalRemovalData { get; }
			public ICredential Credential { get; }

			public ExternalRemovalDataContext(FilteredExternalRemovalData externalRemovalData, 
				ICredential credential)
			{
				ExternalRemovalData = externalRemovalData;
				Credential = credential;
			}
		}
	}
}
