/*
 * Records a receipt of pieces against an inventory record. It loads the record by ID, validates
 * it, asks the data provider to create the receipt, then adds the received count to the record and
 * to each ancestor in its parent chain. ProcessQuanebexInventoryReceipt drives this flow.
 * ValidateInventoryRecord must pass before anything is written, and MaintainInventoryRecord runs
 * only after the receipt has been created. Validation failures reported by the data provider are
 * turned into FaultException<QuanebexValidationFault> carrying each error message. Exceptions
 * raised during the write steps are logged and rethrown unchanged.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;

namespace CYRETIX.Sequoia.QuanebexService.QuanebexServiceImpl
{
	/// <summary>
	/// Inventory receipt Try create implementation.
	/// </summary>
	internal class CreateQuanebexInventoryReceiptImpl
	{
		/// <summary>
		/// One logger shared by all instances, with its category set to the declaring type found
		/// through reflection.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
																			System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Every read and write in this class goes through this provider: the fetches, the
		/// validation lookups, receipt creation and the piece-count saves.
		/// </summary>
		private readonly IQuanebexDataProvider m_QuanebexDataProvider;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private IQuanebexMessageProcessingServiceClient m_QuanebexMessageProcessingServiceClient = null;
		private readonly IServiceClientFactory m_ServiceClientFactory;

		#region Constructors

		/// <summary>
		/// Inventory receipt Try Create implementation constructor
		/// </summary>
		/// <param name="quanebexDataProvider">The QUANEBEX data provider.</param>
		/// <param name="domainEntitiesProvider">The domain entities provider.</param>
		/// <param name="serviceClientFactory">The messaging factory to invoke the processing service.</param>
		public CreateQuanebexInventoryReceiptImpl(
			IQuanebexDataProvider quanebexDataProvider,
			IDomainEntitiesProvider domainEntitiesProvider,
			IServiceClientFactory serviceClientFactory)
		{
			// No null checks are made here, so a null dependency fails only when it is first used.
			m_QuanebexDataProvider = quanebexDataProvider;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_ServiceClientFactory = serviceClientFactory;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Processes the QUANEBEX tray try.
		/// </summary>
		/// <param name="quanebexEntityIdentifier">The entity identifier.</param>
		/// <param name="numberOfPiecesReceived">NPR to be receive against inventory record</param>
		/// <param name="warehouseLocationReference">warehouse location reference </param>
		/// <param name="quanebexWarehouseLocation">quanebex warehouse location to prepare message to</param>
		/// <param name="userCredential">CYRETIX Alias identifier</param>
		public void ProcessQuanebexInventoryReceipt(
			IEntityIdentifier quanebexEntityIdentifier,
			int numberOfPiecesReceived,
			string warehouseLocationReference,
			IQuanebexWarehouseLocation quanebexWarehouseLocation,
			ICredential userCredential)
		{
			Logger.Debug(x => x.Message("Invoking data provider to fetch the QUANEBEX inventory record with ID matching: [{0}]",
				quanebexEntityIdentifier.Id));
			// The record is fetched once, and this same object is validated and later updated in
			// memory.
			var quanebexInventoryRecord = m_QuanebexDataProvider.GetQuanebexInventory(quanebexEntityIdentifier.Id);
			// A missing record is rejected before validation, so nothing has been written when
			// this throws.
			if (quanebexInventoryRecord == null)
			{
				Logger.Error(
					x => x.Message("No matching QUANEBEX record with ID: [{0}] found",
					quanebexEntityIdentifier.Id));
				throw new InvalidOperationException(string.Format("No matching QUANEBEX record with ID: [{0}] found",
					quanebexEntityIdentifier.Id));
			}
			// Validation sits outside the try block, so its faults reach the caller without
			// passing through the catch blocks below. A null location would throw when .Id is
			// read.
			ValidateInventoryRecord(numberOfPiecesReceived, quanebexInventoryRecord, quanebexWarehouseLocation.Id);
			try
			{
				Logger.Debug(x => x.Message("About to invoke Dataprovider to CreateQuanebexInventoryReceipt for inventory ID: {0}",
					quanebexEntityIdentifier.Id));
				// The receipt is created before any counts change. If MaintainInventoryRecord then
				// throws, this method does not undo the receipt.
				this.m_QuanebexDataProvider.CreateQuanebexInventoryReceipt(quanebexWarehouseLocation.BadgeId, userCredential.UserId,
					quanebexEntityIdentifier.Id, numberOfPiecesReceived, warehouseLocationReference, quanebexWarehouseLocation.Id);
				MaintainInventoryRecord(quanebexInventoryRecord,
					numberOfPiecesReceived);
			}
			catch (FaultException<QuanebexValidationFault> faultExp)
			{
				// Catch blocks run from most specific to least. The bare throw rethrows the same
				// exception object with its stack trace intact.
				Logger.Error(x => x.Message("QUANEBEX validation rules detected",
					quanebexInventoryRecord.Id).Exception(faultExp));
				throw;
			}
			catch (InvalidOperationException invalidOpExcp)
			{
				// This catches InvalidOperationException raised inside the try block, such as one
				// from the data provider.
				Logger.Error(x => x.Message("No matching inventory record found matching ID: {0}", quanebexInventoryRecord.Id)
					.Exception(invalidOpExcp));
				throw;
			}
			catch (Exception ex)
			{
				// Anything else is logged without an inventory ID and rethrown.
				Logger.Error(x => x.Message("Unexpected error occurred when invoking CreateQuanebexInventoryReceipt")
				.Exception(ex));
				throw;
			}
		}

		#region Private methods
		/// <summary>
		///  Read the credential from the request headers
		/// </summary>
		/// <returns>Typed credential object</returns>
		private ICredential GetCredentialFromOperationContext(OperationContext context)
		{
			// The credential is looked up through the OperationContext extension. A null is only
			// logged and returned, so callers must handle it.
			var userCredential = context.GetCredential(m_DomainEntitiesProvider);
			if (userCredential == null)
			{
				Logger.Debug("No Credentials found in the request headers.");
			}
			return userCredential;
		}

		/// <summary>
		/// Maintain inventory record and ETSAR
		/// </summary>
		private void MaintainInventoryRecord(
			IQuanebexInventory quanebexInventoryToMaintain,
			int numberOfPiecesReceived)
		{
			// GetRecordNaturalKey runs only if the logger evaluates the lambda.
			Logger.Debug(x => x.Message("Updating inventory record: {0}. About to receive {1} pieces",
				GetRecordNaturalKey(quanebexInventoryToMaintain), numberOfPiecesReceived));
			// Validation has already ensured the sum does not exceed PiecesExpected. For example,
			// 3 received plus 4 new gives 7 against an expected 10.
			quanebexInventoryToMaintain.PiecesReceived = quanebexInventoryToMaintain.PiecesReceived + numberOfPiecesReceived;

			// FrcTransmissionRequired is set on the in-memory object so that it is saved together
			// with the new count below.
			quanebexInventoryToMaintain.FrcTransmissionRequired = true;
			Logger.Debug(x => x.Message("Setting NPR on inventory record matching: {0}",
				GetRecordNaturalKey(quanebexInventoryToMaintain)));

			List<IFailedValidationResult> validationResults;
			// A null result is treated as success. Any non-null list is a failure, even an empty
			// one, which would produce a fault with no errors.
			validationResults = m_QuanebexDataProvider.SetNumberPiecesReceived(quanebexInventoryToMaintain);
			if (validationResults != null)
			{
				// Each failed result contributes its ErrorMessage to the fault, and the
				// FaultReason tells callers to check the logs.
				throw new FaultException<QuanebexValidationFault>(new QuanebexValidationFault()
				{
					ValidationErrors =
						(from x in validationResults
						 select x.ErrorMessage).ToList()
				},
					new FaultReason("QUANEBEX validation fault detected. See error logs"));
			}

			//update parent when required
			if (quanebexInventoryToMaintain.ParentQuanebexInventoryId.HasValue)
			{
				Logger.Debug(x => x.Message("Inventory record {0} has related parent. Updating parent record(s)",
					GetRecordNaturalKey(quanebexInventoryToMaintain)));
				// The same piece count is added to every ancestor. The child is already saved at
				// this point, so if an ancestor fails, the child keeps its new count.
				validationResults = MaintainParentRecords(
		   numberOfPiecesReceived,
		   quanebexInventoryToMaintain.ParentQuanebexInventoryId.Value);

				if (validationResults != null)
				{
					// Ancestor failures are reported with the same fault shape as a failure on the
					// record itself.
					throw new FaultException<QuanebexValidationFault>(new QuanebexValidationFault()
					{
						ValidationErrors =
							(from x in validationResults
							 select x.ErrorMessage).ToList()
					},
						new FaultReason("QUANEBEX validation fault detected. See error logs"));
				}
			}
		}

		/// <summary>
		/// Recursive method to update all the related QUANEBEX records related to the tray
		/// </summary>
		/// <param name="numberOfPiecesToBeReceived">Number of pieces for NPR transaction </param>
		/// <param name="parentQuanebexInventoryId">Inventory Id of the sub ordinate record</param>
		private List<IFailedValidationResult> MaintainParentRecords(
			int numberOfPiecesToBeReceived, Guid parentQuanebexInventoryId)
		{

			// The ?. means a null result from the provider leaves the parent null, and the walk
			// then ends quietly. FirstOrDefault picks the entry whose ID matches the parent.
			var quanebexInventoryParentRecord = m_QuanebexDataProvider.GetQuanebexInventoryWithRelatedQuanebexInventories(parentQuanebexInventoryId)?
				.FirstOrDefault(x => x.QuanebexInventoryId == parentQuanebexInventoryId);

			//Related data exists.
			if (quanebexInventoryParentRecord != null)
			{
				// The parent is reloaded as a full inventory record before it is modified. A null
				// here would throw on the next line.
				var parentInventoryRecord = m_QuanebexDataProvider.GetQuanebexInventory(quanebexInventoryParentRecord.QuanebexInventoryId);
				var newNumberOfPiecesReceived = parentInventoryRecord.PiecesReceived;
				// For example, a parent at 5 receiving 4 pieces becomes 9. Unlike the child
				// record, parents are not checked against PiecesExpected here.
				parentInventoryRecord.PiecesReceived = newNumberOfPiecesReceived + numberOfPiecesToBeReceived;
				parentInventoryRecord.FrcTransmissionRequired = true;
				Logger.Debug(x => x.Message("Setting NPR on parent inventory record matching: {0}",
					GetRecordNaturalKey(parentInventoryRecord)));
				// The walk stops at the first ancestor that fails. Ancestors nearer the child have
				// already been saved by then.
				var validationResults = m_QuanebexDataProvider.SetNumberPiecesReceived(parentInventoryRecord);

				if (validationResults != null)
				{
					return validationResults;
				}

				//point the action toward the actual child record now
				if (parentInventoryRecord.ParentQuanebexInventoryId.HasValue)
				{
					// Each level adds one recursive call, so the walk depends on the parent chain
					// reaching a record with no parent.
					return MaintainParentRecords(
						numberOfPiecesToBeReceived,
						parentInventoryRecord.ParentQuanebexInventoryId.Value);
				}
			}
			// Null means success, or that the parent could not be found. Callers cannot tell these
			// two cases apart.
			return null;
		}

		/// <summary>
		/// Validate the inventory
		/// </summary>
		/// <param name="numberOfPiecesReceived"></param>
		/// <param name="quanebexInventoryRecord"></param>
		/// <param name="warehouseLocationId"></param>
		private void ValidateInventoryRecord(
			int numberOfPiecesReceived,
			IQuanebexInventory quanebexInventoryRecord,
			Guid warehouseLocationId)
		{
			// The status check runs first, so a blocked record is rejected before any further
			// data-provider lookups.
			if (IsInvalidQuanebexStatus(quanebexInventoryRecord))
			{
				Logger.Debug(x => x.Message(String.Format("Current state for QUANEBEX record {0} does not allow goods to be received", GetRecordNaturalKey(quanebexInventoryRecord))));
				throw new FaultException<QuanebexInventoryReceiptInvalidStatusFault>(new QuanebexInventoryReceiptInvalidStatusFault(),
					string.Format("Current state for QUANEBEX record {0} does not allow goods to be received", GetRecordNaturalKey(quanebexInventoryRecord)));
			}

			Logger.Debug(x => x.Message("Invoking data provider to GetQuanebexInventoryWithRelatedQuanebexInventories to see if record to update has any children for inventory ID: {0}",
				quanebexInventoryRecord.Id));
			// A count above one is treated as the record having related child records. Receipts
			// are accepted only on records without children.
			if (m_QuanebexDataProvider.GetQuanebexInventoryWithRelatedQuanebexInventories(quanebexInventoryRecord.Id).Count() > 1)
			{
				Logger.Debug(x => x.Message(String.Format("QUANEBEX record {0} has related child records. Cannot receive goods against parent record", GetRecordNaturalKey(quanebexInventoryRecord))));
				throw new FaultException<QuanebexInventoryHasSubordinatesFault>(new QuanebexInventoryHasSubordinatesFault(),
					string.Format("QUANEBEX record {0} as related child records. Cannot receive goods against parent record", GetRecordNaturalKey(quanebexInventoryRecord)));
			}

			// A single receipt may not exceed the expected total on its own. For example, 12
			// against an expected 10 is rejected here.
			if (numberOfPiecesReceived > quanebexInventoryRecord.PiecesExpected)
			{
				Logger.Debug(x => x.Message("Unable to receive inventory record matching: [{0}] as NPR cannot exceed NPX",
					GetRecordNaturalKey(quanebexInventoryRecord)));
				throw new FaultException<QuanebexInventoryNumberOfPiecesReceivedExceededFault>(new QuanebexInventoryNumberOfPiecesReceivedExceededFault(),
					string.Format("Unable to update inventory record matching: [{0}] as NPR cannot exceed NPX", GetRecordNaturalKey(quanebexInventoryRecord)));
			}

			// This is the cumulative check. With 10 expected and 7 already received, 4 more is
			// rejected (11) and 3 is accepted (10).
			if ((numberOfPiecesReceived + quanebexInventoryRecord.PiecesReceived) > quanebexInventoryRecord.PiecesExpected)
			{
				Logger.Debug(x => x.Message("Unable to receive inventory record matching: [{0}] as existing NPR with added NPR cannot exceed NPX",
					GetRecordNaturalKey(quanebexInventoryRecord)));
				throw new FaultException<QuanebexInventoryNumberOfPiecesReceivedExceedsRemainingNumberOfPiecesFault>(new QuanebexInventoryNumberOfPiecesReceivedExceedsRemainingNumberOfPiecesFault(),
					string.Format("Unable to update inventory record matching: [{0}] as total number pieces Received cannot exceed NPX", GetRecordNaturalKey(quanebexInventoryRecord)));
			}

			// The warehouse location is checked last, only after every rule on the record itself
			// has passed.
			if (m_QuanebexDataProvider.GetWarehouseLocation(warehouseLocationId) == null)
			{
				Logger.Debug(x => x.Message("Unable to receive inverntory record matching: [{0}] as NPR cannot exceed NPX",
					GetRecordNaturalKey(quanebexInventoryRecord)));
				throw new FaultException<QuanebexInventoryWarehouseLocationFault>(new QuanebexInventoryWarehouseLocationFault(),
					string.Format("Unable to update inventory record matching: [{0}] as warehouse location mathing ID: {1} cannot be found", GetRecordNaturalKey(quanebexInventoryRecord), warehouseLocationId));
			}
		}


		/// <summary>
		/// Record airwaybill+hwb+spl natural key for display in error messages.
		/// </summary>
		/// <param name="quanebexInventoryRecord"></param>
		/// <returns></returns>
		private string GetRecordNaturalKey(IQuanebexInventory quanebexInventoryRecord)
		{
			// Builds prefix-master, then "/house" and "/split" only when those parts are
			// non-empty. For example, prefix "123", master "45678901" and house "H1" give
			// "123-45678901/H1".
			var naturalKey = new StringBuilder();
			naturalKey.Append(quanebexInventoryRecord.AirWaybillPrefix);
			naturalKey.Append("-");
			naturalKey.Append(quanebexInventoryRecord.AirWaybillMaster);
			if (!string.IsNullOrEmpty(quanebexInventoryRecord.AirWaybillHouse))
			{
				naturalKey.Append(string.Format("/{0}", quanebexInventoryRecord.AirWaybillHouse));
			}
			if (!string.IsNullOrEmpty(quanebexInventoryRecord.AirWaybillSplitReference))
			{
				naturalKey.Append(string.Format("/{0}", quanebexInventoryRecord.AirWaybillSplitReference));
			}
			return naturalKey.ToString();
		}

		/// <summary>
		/// Status IDs that block a receipt. Each instance holds its own copy, and
		/// IsInvalidQuanebexStatus matches against them by value.
		/// </summary>
		private readonly Guid[] m_InvalidQuanebexStatus = new Guid[] { Guid.Parse("4FB53EDA-B189-43C3-935C-9D4000A4F428"),
			Guid.Parse("2E341656-17EB-458D-91F4-9D4100B1AC93"),
			Guid.Parse("B50BD23F-A48D-40DE-BDA5-9D3E00E448D2"),
			Guid.Parse("A44326E1-A4E7-46EC-B227-9CB500BF8976"),
			Guid.Parse("54935C72-239C-4EB1-867E-9CA800FE8D95"),
			Guid.Parse("C67D19D1-A405-43EF-B68C-9CCA008B5BFE"),
			Guid.Parse("2CC0E4E5-A50E-4C1B-B188-9CB500C01ACC"),
			Guid.Parse("EBADB96A-1C33-4390-B1E2-9CA800FDC188")};

		/// <summary>
		/// Returns true when the record's status forbids receiving goods.
		/// </summary>
		private bool IsInvalidQuanebexStatus(IQuanebexInventory quanebexInventoryRecordToValidate)
		{
			/*QuanebexInventoryStatus*/
			//             4fb53eda-b189-43c3-935c-9d4000a4f428 NULL - States are not set yet.
			//             2e341656-17eb-458d-91f4-9d4100b1ac93 Canceled
			//             b50bd23f-a48d-40de-bda5-9d3e00e448d2 Delivered
			//             a44326e1-a4e7-46ec-b227-9cb500bf8976 OnBoard - Flight Departed
			//             54935c72-239c-4eb1-867e-9ca800fe8d95 Out For Delivery
			//             c67d19d1-a405-43ef-b68c-9cca008b5bfe Received For Delivery - Received Accepted Delivery Will not receive against these records
			//             2cc0e4e5-a50e-4c1b-b188-9cb500c01acc Exception - Accepted for delivery - Will not receive against these records
			//             ebadb96a-1c33-4390-b1e2-9ca800fdc188 Returned

			Guid? QuanebexStatus = quanebexInventoryRecordToValidate.QuanebexInventoryStatusId;

			// A record with no status at all is rejected as well, in addition to the listed IDs.
			if (QuanebexStatus == null)
			{
				return true;
			}

			// This is a linear search of the eight IDs using Guid equality, so letter case in the
			// parsed strings does not matter.
			if (m_InvalidQuanebexStatus.Contains(QuanebexStatus.Value))
			{
				return true;
			}
			return false;
		}

		#endregion
		#endregion
	}
}
