#pragma warning disable 1591

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using CYRETIX.Common.ServiceStack;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
    using CYRETIX.Sequoia.Server;
    using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain;

    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        // DeleteCdsUploadDocument: duplicate of the copy in CdsDeclarationService.TemplatesAndDocumentUploads.cs (this one is another version), which builds

        // UpdateDocumentUploadStatus: duplicate of the copy in CdsDeclarationService.TemplatesAndDocumentUploads.cs (this one is another version), which builds

        // GetCfspDeclarations: duplicate of the copy in CdsDeclarationService.CfspDeclarations.cs (this one is another version), which builds

        // GetFinalSupplementaryDeclarationReport: duplicate of the copy in CdsDeclarationService.CfspDeclarations.cs (this one is another version), which builds

        /// <summary>
        /// Removes the frontier declarations which have a supplementary reference from result.
        /// </summary>
        /// <param name="cfspDeclarations">The CFSP declarations.</param>
        /// <returns>The filtered list.</returns>
        private static IList<CfspDeclarationInformation> RemoveFrontierDeclarationsWhichHaveACorrespondingSupplementaryDeclarations(IList<CfspDeclarationInformation> cfspDeclarations)
        {
            Logger.Debug(x => x.Message("About to remove frontier declarations from results which are associated to a supplementary declaration."));

            var frontierMrnsCoveredBySuppDecs = cfspDeclarations.Where(x => !string.IsNullOrEmpty(x.FrontierMovementReferenceNumber)).Select(x => x.FrontierMovementReferenceNumber).ToList();

            var filteredCfspDeclarations = cfspDeclarations.Except(cfspDeclarations.Where(x => frontierMrnsCoveredBySuppDecs.Any(y => y == x.MovementReferenceNumber))).ToList();

            Logger.Debug(x => x.Message("After filtering, we are left with [{0}] CFSP declarations", filteredCfspDeclarations.Count));

            return filteredCfspDeclarations;
        }

        /// <summary>
        /// Updates the CDS document upload to deleted status.
        /// </summary>
        /// <param name="declarationIdentifier">The declaration identifier.</param>
        /// <param name="documentToDelete">The document to delete.</param>
        private void UpdateCdsDocumentUploadToDeletedStatus(IEntityIdentifier declarationIdentifier, ICdsDocumentMetaDataData documentToDelete)
        {
            Logger.Debug(x => x.Message("Starting to update CDS document upload with Document ID: [{0}] for CDS Declaration ID: [{1}].", documentToDelete.DocumentId, declarationIdentifier.Id));

            documentToDelete.StatusDate = DateTime.Now;
            documentToDelete.Status = (int)CdsFileUploadStatus.DeletedFromSequoia;
            m_DataProvider.UpdateCdsUploadedDocument(documentToDelete);
        }

        /// <summary>
        /// Deletes the CDS document upload.
        /// </summary>
        /// <param name="declarationIdentifier">The declaration identifier.</param>
        /// <param name="documentToDelete">The document to delete.</param>
        private void DeleteCdsDocumentUpload(IEntityIdentifier declarationIdentifier, ICdsDocumentMetaDataData documentToDelete)
        {
            Logger.Debug(x => x.Message("Starting deletion of CDS document upload with Document ID: [{0}] for CDS Declaration ID: [{1}].", documentToDelete.DocumentId, declarationIdentifier.Id));
            m_DataProvider.DeleteCdsUploadedDocument(documentToDelete.CdsDocumentUploadId);
        }

        /// <summary>
        /// Handles the fault states.
        /// </summary>
        /// <param name="documentToDelete">The document to delete.</param>
        /// <param name="documentMetaData">The document meta data.</param>
        /// <exception cref="System.ServiceModel.FaultException">thrown when either the status of the document is either locked or the document was not uploaded by the user</exception>
        private static void HandleFaultStates(ICdsDocumentMetaDataData documentToDelete, IDocumentMetaData documentMetaData)
        {
            if (documentMetaData != null && !documentMetaData.UserDocument)
            {
                throw new FaultException<UnableToDeleteSequoiaGeneratedDocumentFault>(new UnableToDeleteSequoiaGeneratedDocumentFault(), new FaultReason($"The document with the Id: [{documentMetaData.Id}] was generated by Sequoia and cannot be deleted."));
            }

            if (documentToDelete == null)
            {
                return;
            }

            if (documentToDelete.Status == (int)CdsFileUploadStatus.UploadedToFrontier ||
                documentToDelete.Status == (int)CdsFileUploadStatus.Submitted)
            {
                throw new FaultException<StatusPreventsDocumentFromBeingDeletedFault>(new StatusPreventsDocumentFromBeingDeletedFault(), new FaultReason($"The document with the Id: [{documentToDelete.DocumentId}] status prevents deletion."));
            }
        }

        /// <summary>
        /// Deletes the document from document store.
        /// </summary>
        /// <param name="documentIdentifier">The document identifier.</param>
        /// <param name="declarationIdentifier">The declaration identifier.</param>
        private void DeleteDocumentFromDocumentStore(IEntityIdentifier documentIdentifier, IEntityIdentifier declarationIdentifier)
        {
            // If there is a problem with deleting the document, just write a log message.
            // We will still want to set the CDS_DOCUMENT_UPLOAD status to DeletedFromSequoia.
            try
            {
                DocumentStoreServiceClient.DeleteDocument(documentIdentifier, false, false);
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("Was unable to delete file upload document with ID:[{0}]", documentIdentifier.Id).Exception(ex));
            }

            PublishPubSubMessage(declarationIdentifier, "cdsUploadDocumentModifiedEvent");
        }

        /// <summary>
        /// Gets a dictionary of all exchange rates used on the declaration. The dictionary keyed uses the currency code.
        /// </summary>
        /// <param name="cdsDeclaration">The cds declaration.</param>
        /// <returns>The exchange rate dictionary</returns>
        private Dictionary<string, decimal> GetExchangeRatesUsedInDeclaration(ICdsDeclaration cdsDeclaration)
        {
            var exchangeRatesUsedInDeclaration = new Dictionary<string, decimal>();
            DateTime estimatedRateDate;
            var declarationDate = cdsDeclaration.CdsAcceptanceDate ?? cdsDeclaration.StatusDateTime;
            if (cdsDeclaration.InternalDeclarationType.Id == Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83") // No declaration number, Rule 18
                && cdsDeclaration.AcceptanceDate != null)
            {
                // This declaration has not been assigned a CDS Acceptance Date
                // So we need to use a fallback: we shall use the exchange rates that were valid on the eventual acceptance date of the declaration.
                estimatedRateDate = (DateTime)cdsDeclaration.AcceptanceDate;
            }
            else
            {
                // Declaration Date simply refers to either the CDS acceptance date, or the status date of the declaration
                estimatedRateDate = declarationDate;
            }

            var distinctCurrencies = GetCurrenciesUsedInDeclaration(cdsDeclaration);

            foreach (var currency in distinctCurrencies)
            {
                var escapedCurrency = currency?.Replace("'", "''");
                var exchangeRate = m_LookupService.GetSingleLookup<IExchangeRateLookup>(
                    $"CurrencyCode = '{escapedCurrency}' AND " +
                    $"ValidFrom < '{estimatedRateDate}' AND " +
                    $"(ValidTo > '{estimatedRateDate}' OR ValidTo IS NULL)");

                if (exchangeRate != null)
                {
                    exchangeRatesUsedInDeclaration.Add(currency, exchangeRate.Rate);
                }
            }

            return exchangeRatesUsedInDeclaration;
        }

        /// <summary>
        /// Gets a list of all distinct currencies used on the declaration.
        /// </summary>
        /// <param name="cdsDeclaration">The cds declaration.</param>
        /// <returns>A list of distinct currencies</returns>
        private IList<string> GetCurrenciesUsedInDeclaration(ICdsDeclaration cdsDeclaration)
        {
            var declarationItemCurrencies = cdsDeclaration.DeclarationItems
                .SelectMany(x => x.AdditionsAndDeductions.Where(y => y.Currency != "GBP")
                    .Select(y => y.Currency)).Distinct().ToList();

            if (!string.IsNullOrEmpty(cdsDeclaration.InvoiceCurrency)
                && cdsDeclaration.InvoiceCurrency != "GBP"
                && !declarationItemCurrencies.Contains(cdsDeclaration.InvoiceCurrency))
            {
                declarationItemCurrencies.Add(cdsDeclaration.InvoiceCurrency);
            }

            IList<string> declarationDetailsCurrencies = new List<string>();
            if (cdsDeclaration.ValueBuildUp != null)
            {
                declarationDetailsCurrencies = GetHeaderCurrencies(cdsDeclaration.ValueBuildUp);
            }

            return declarationDetailsCurrencies.Union(declarationItemCurrencies).Distinct().ToList();
        }

        /// <summary>
        /// Gets a list of all header currencies that are not GBP.
        /// </summary>
        /// <param name="valueBuildUp">The value build up.</param>
        /// <returns>A list of all non-gbp header currencies</returns>
        private IList<string> GetHeaderCurrencies(ICdsValueBuildUp valueBuildUp)
        {
            var headerCurrencies = new[]
            {
                valueBuildUp.HandlingChargesCurrency,
                valueBuildUp.AirTransportCostsCurrency,
                valueBuildUp.FreightChargesCurrency,
                valueBuildUp.AllowableDiscountCurrency,
                valueBuildUp.InsuranceCurrency,
                valueBuildUp.OtherChargesCurrency,
                valueBuildUp.VatAdjustmentCurrency,
            };

            var otherAdditionsDeductionCurrencies = valueBuildUp.OtherAdditionsAndDeductions
                .Where(x => x.Currency != "GBP")
                .Select(x => x.Currency).Distinct().ToList();

            foreach (var headerCurrency in headerCurrencies)
            {
                if (!string.IsNullOrEmpty(headerCurrency)
                    && headerCurrency != "GBP"
                    && !otherAdditionsDeductionCurrencies.Contains(headerCurrency))
                {
                    otherAdditionsDeductionCurrencies.Add(headerCurrency);
                }
            }

            return otherAdditionsDeductionCurrencies;
        }
    }
}
#pragma warning restore 1591
