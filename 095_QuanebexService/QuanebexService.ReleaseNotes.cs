/*
 * Handles the release of goods from a QUANEBEX inventory, plus the related cache unlock and update
 * operations. CreateReleaseNote validates the inventory and stops if printed notes already cover
 * the expected pieces. Otherwise it creates a note and releases every non-deleted receipt whose
 * pieces are not yet fully delivered. GetReleaseNoteReportData gathers one note, its inventory,
 * lookups and a related declaration into a report DTO, using helpers in the main service file.
 * UpdateReleaseNotePrinted sets the printed flag, and only printed notes count towards the pieces
 * already released when the next note is requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.CommonCaching;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.ServiceContracts;
using InventoryUpdateProcessor = CYRETIX.Sequoia.QuanebexService.QuanebexServiceImpl.InventoryUpdateProcessor;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.QuanebexService
{
    public partial class QuanebexService : IQuanebexService
    {
        [OperationBehavior(TransactionScopeRequired = true)]
        public UnlockInventoryResponse UnlockInventory(UnlockInventoryRequest request)
        {
            Logger.Debug(x => x.Message("Received request to unlock QuanebexInventory ID [{0}] from cache", request.LockToken.LockValue));
            // Rebuilds the lock token from the key and lock value sent by the client; the shared
            // cache's unlock result is returned unchanged as UnlockStatus.
            ICacheLockToken lockToken = new CacheLockToken(request.LockToken.Key, request.LockToken.LockValue);
            var response = new UnlockInventoryResponse { UnlockStatus = m_Cache.Unlock(lockToken) };
            Logger.Debug(x => x.Message("Cache unlocked for QuanebexInventory ID [{0}] - [{1}]", request.LockToken.Key, response.UnlockStatus));
            return response;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateInventoryResponse UpdateInventory(UpdateInventoryRequest request)
        {
            Logger.Debug(x => x.Message("Received request to update QuanebexInventory ID [{0}]", request.QuanebexInventory.QuanebexInventoryId));
            // The lock token, shared cache, domain entities provider and data provider are passed
            // to the processor, whose boolean result becomes Saved.
            bool saved = new InventoryUpdateProcessor().UpdateInventory(request.QuanebexInventory, request.LockToken, m_Cache, m_DomainEntitiesProvider, DataProvider);
            return new UpdateInventoryResponse { Saved = saved };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateReleaseNoteResponse CreateReleaseNote(CreateReleaseNoteRequest request)
        {
            Logger.Debug(x => x.Message("Received request to create release note for QuanebexInventory with ID [{0}]", request.QuanebexInventory.QuanebexInventoryId));
            var quanebexInventory = QuanebexInventoryDtoMapper.ToDomain(request.QuanebexInventory, DomainEntitiesProvider);

            Logger.Debug("Checking if release note can be created");
            // Throws InvalidOperationException listing the validation messages, so an invalid
            // inventory never reaches note creation.
            CanCreateReleaseNote(quanebexInventory);

            Logger.Debug("Checking if there are pieces available to release");
            // An empty response, with no release note, is returned when printed notes already
            // account for all expected pieces.
            if (!DeterminePiecesAvailableToRelease(quanebexInventory))
            {
                Logger.Debug("No pieces available to release - returning empty response");
                return new CreateReleaseNoteResponse();
            }

            Logger.Debug(x => x.Message("Invoking data provider to create release note for QuanebexInventory [{0}]", quanebexInventory.Id));
            // The note is created before the receipts are read; it receives its release lines
            // later through ReleaseGoods.
            IQuanebexReleaseNote releaseNote = DataProvider.CreateReleaseNote(quanebexInventory);

            Logger.Debug(x => x.Message("Invoking data provider to get current inventory receipts for QuanebexInventory [{0}]", quanebexInventory.Id));
            // ToArray reads the receipts once, so they can be enumerated again for the
            // part-release count.
            IEnumerable<IQuanebexInventoryReceipt> receipts = DataProvider.GetInventoryReceipts(quanebexInventory).ToArray();

            var unreleasedReceipts = new List<IQuanebexInventoryReceipt>();
            foreach (IQuanebexInventoryReceipt receipt in receipts)
            {
                if (receipt.IsDeleted)
                {
                    continue;
                }

                // A receipt stays unreleased while its delivered pieces differ from the pieces
                // received. Example: 10 received with releases of 4 and 6 is skipped; with only 4
                // delivered it is included.
                int piecesDelivered = receipt.QuanebexInventoryReleases.Sum(quanebexInventoryRelease => quanebexInventoryRelease.PiecesDelivered);
                if (piecesDelivered != receipt.PiecesReceived)
                {
                    unreleasedReceipts.Add(receipt);
                }
            }

            // Part release means some non-deleted receipts were already fully released. With 3
            // live receipts of which 2 are unreleased this is true; with all 3 unreleased it is
            // false; with no live receipts it is false.
            releaseNote.IsPartRelease = unreleasedReceipts.Count != receipts.Count(x => !x.IsDeleted);

            Logger.Debug(x => x.Message("Invoking data provider to release [{0}] number of receipts", unreleasedReceipts.Count()));
            DataProvider.ReleaseGoods(unreleasedReceipts, releaseNote);

            return new CreateReleaseNoteResponse { QuanebexReleaseNote = QuanebexReleaseNoteDtoMapper.ToDto(releaseNote) };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetReleaseNoteReportDataResponse GetReleaseNoteReportData(GetReleaseNoteReportDataRequest request)
        {
            var reportData = new QuanebexReleaseNoteReportDataDto { ReportDateTime = DateTime.Now };

            Logger.Debug(x => x.Message("Invoking data provider to get QuanebexReleaseNote with ID [{0}]", request.QuanebexReleaseNote.QuanebexReleaseNoteId));
            IQuanebexReleaseNote releaseNote = DataProvider.GetReleaseNote(request.QuanebexReleaseNote.QuanebexReleaseNoteId);

            Logger.Debug(x => x.Message("Invoking data provider to get QuanebexInventory with ID [{0}]", request.QuanebexReleaseNote.QuanebexInventoryId));
            IQuanebexInventory quanebexInventory = DataProvider.GetQuanebexInventory(request.QuanebexReleaseNote.QuanebexInventoryId);

            Logger.Debug(x => x.Message("Resolving lookup service"));
            // The lookup service is resolved from the container for each report and passed to
            // every helper that needs lookups.
            ISequoiaEntityLookupServerService lookupService = m_UnityContainer.Resolve<ISequoiaEntityLookupServerService>();

            PopulateReleaseNoteReportDataFromQuanebexInventory(quanebexInventory, reportData, lookupService);

            reportData.ReferenceNumber = releaseNote.Reference;
            reportData.IsPartRelease = releaseNote.IsPartRelease;
            reportData.HasBeenPrinted = releaseNote.HasBeenPrinted;
            // PiecesReleasing counts only this note's lines, while PiecesReleased below sums every
            // note of the inventory, printed or not. Example: notes of 4 and 6 pieces give 4 or 6
            // here and 10 below.
            reportData.PiecesReleasing = releaseNote.QuanebexInventoryReleases.Sum(x => x.PiecesDelivered);
            reportData.Reference = releaseNote.AgentsReference;
            reportData.Comments = releaseNote.Comments;

            // Also appends each release line's pieces to InventoryReleases, in the note's line
            // order.
            SetWarehouseLocationDetails(reportData, releaseNote);
            reportData.ImportRef = GetImportReferenceFromRelatedDeclaration(quanebexInventory);

            IList<IQuanebexReleaseNote> releaseNotes = DataProvider.GetReleaseNotes(quanebexInventory).ToList();
            reportData.NumberOfReleaseNotes = releaseNotes.Count;
            reportData.PiecesReleased = releaseNotes.Sum(x => x.QuanebexInventoryReleases.Sum(y => y.PiecesDelivered));

            SetCustomsStatusCode(reportData, quanebexInventory, lookupService);
            SetInterShedRemovalDetails(reportData, quanebexInventory, lookupService);

            return new GetReleaseNoteReportDataResponse { ReleaseNoteReportData = reportData };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public void UpdateReleaseNotePrinted(UpdateReleaseNoteRequest request)
        {
            // Once this flag is set, the note's pieces count in DeterminePiecesAvailableToRelease.
            DataProvider.UpdateReleaseNotePrinted(request.QuanebexReleaseNote.QuanebexReleaseNoteId);
        }
    }
}
