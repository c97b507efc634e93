/*
 * Applies the save-time rules for a CDS declaration and the follow-up work after it is stored.
 * PerformBusinessLogicOnCdsDeclaration sets the initial status of a new declaration and fills in
 * currency fields. SetDeclarationUcrAndPartCombination takes the DUCR and its part number from the
 * previous documents, refuses a combination already recorded for that DUCR, and fills them in only
 * where the declaration has no DUCR yet. PerformEntityAssociations links the declaration to its
 * job and agent inventory through the entity linking service, and UpdateDataWarehouseDb asks the
 * data warehouse to import the declaration's record.
 */
namespace CYRETIX.Sequoia.CdsDeclarationService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.CdsDeclarationService.Properties;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Server.Client.DataWarehouseService;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;

    // the class attributes stand once, in CdsDeclarationService.cs
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        /// <summary>
        /// The job link is made only when the parent is an identifier of entity type IJobHeader;
        /// any other parent is left alone, and the agent inventory step runs independently of it.
        /// </summary>
        private void PerformEntityAssociations(ICdsDeclaration declarationToSave,
                                                        IEntityIdentifier cdsDeclarationIdentifier)
        {
            //HOUSEKEEPING: Associate declaration to chief
            if (declarationToSave.Parent is IEntityIdentifier chiefIdentifier && chiefIdentifier.EntityType == "IJobHeader")
                LinkDeclarationToJob(cdsDeclarationIdentifier, chiefIdentifier);

            //Only invoke EntityLinkingService.LinkCdsDeclarationToAgentInventory if CDS Declaration was associated to Agent Inventory (it could have just been an existing move of the declaration to new inventory)
            if (declarationToSave.AssociatedAgentInventory == null) return;

            Logger.Debug(x => x.Message(string.Format("Invoking EntityLinkingService to Link CDS Declaration: [{0}] to AgentInventory: [{1}]", 
                                                                          cdsDeclarationIdentifier.Id, 
                                                                          declarationToSave.AssociatedAgentInventory.Id)));
            // Both association faults become the same
            // UnableToLinkCdsDeclarationToAgentInventoryFault, with a message saying which side
            // was already linked; any other exception is logged with its details and rethrown as
            // it is.
            try
            {
                EntityLinkingServiceClient.LinkCdsDeclarationToAgentInventory(cdsDeclarationIdentifier,
                                                                              declarationToSave.AssociatedAgentInventory);
            }
            catch (FaultException<AgentInventoryAlreadyAssociatedToDeclarationFault>)
            {
                Logger.Error(x => x.Message(string.Format("EntityLinkingService threw AgentInventoryAlreadyAssociatedToDeclarationFault when attempting to associate CDS Declaration: [{0}] ", cdsDeclarationIdentifier.Id) +
                                            string.Format("to AgentInventoryID: [{0}] because this Agent Inventory is already associated to another declaration.", declarationToSave.AssociatedAgentInventory.Id) +
                                            "This could be a Chief Declaration or a CDS Declaration. See EntityLinkingService log for more information."));

                throw new FaultException<UnableToLinkCdsDeclarationToAgentInventoryFault>(new UnableToLinkCdsDeclarationToAgentInventoryFault(),
                                                                                          "This CDS declaration cannot be linked to an Agent Inventory because the Agent Inventory is already associated to another declaration");
            }
            catch(FaultException<DeclarationAlreadyAssociatedToAgentInventoryFault>)
            {
                Logger.Error(x => x.Message(string.Format("EntityLinkingService threw DeclarationAlreadyAssociatedToAgentInventoryFault when attempting to associate CDS Declaration: [{0}] ", cdsDeclarationIdentifier.Id) +
                                            string.Format("to AgentInventoryID: [{0}] because this CDS Declaration is already associated to another AgentInventory.", declarationToSave.AssociatedAgentInventory.Id) +
                                            "See EntityLinkingService log for more information."));

                throw new FaultException<UnableToLinkCdsDeclarationToAgentInventoryFault>(new UnableToLinkCdsDeclarationToAgentInventoryFault(),
                                                                                          "This CDS declaration cannot be linked to an Agent Inventory because it is already linked to another Agent Inventory");
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("An unexpected exception occured when attempting to associate CDS Declaration: [{0}] ", cdsDeclarationIdentifier.Id) +
                                            string.Format("to AgentInventoryID: [{0}]", declarationToSave.AssociatedAgentInventory.Id))
                                   .Exception(ex));

                throw;
            }
        }

        private static void UpdateDataWarehouseDb(IEntityIdentifier cdsDeclarationIdentifier)
        {
            // A new client is built on each call from the endpoint name in the settings.
            var dataWarehouseClient = new DataWarehouseServiceClient(Settings.Default.DataWarehouseEndpointName);

            // Requests a CdsDeclarationFind import for this declaration's Id only, stamped with
            // the local time and without forcing an update.
            dataWarehouseClient.ImportData(new DataWarehouseImportRequest
                                           {
                                               ImportType = "CdsDeclarationFind",
                                               ForceUpdate = false,
                                               ModifiedDateTime = DateTime.Now,
                                               RecordIdentifier = cdsDeclarationIdentifier.Id,
                                           });
        }

        /// <summary>
        /// The status step acts only on new declarations, while both currency steps run on every
        /// save.
        /// </summary>
        private void PerformBusinessLogicOnCdsDeclaration(ICdsDeclaration declaration)
        {
            SetDeclarationStatusForNewDeclaration(declaration);
            SetStatisticalValueCurrencyToGbpOnAnyItemsWhichHaveStatistacalValueSet(declaration);
            SetAirTransportCostsCurrency(declaration);
        }

        private void SetAirTransportCostsCurrency(ICdsDeclaration declaration)
        {
            if(declaration.ValueBuildUp?.AirTransportCosts == null)
                return;

            // Air transport costs take the freight charges currency when one is set, else GBP:
            // freight in USD gives USD, and an empty freight currency gives GBP. Nothing changes
            // when there is no value build-up or no air transport cost.
            declaration.ValueBuildUp.AirTransportCostsCurrency = !string.IsNullOrEmpty(declaration.ValueBuildUp.FreightChargesCurrency) ? declaration.ValueBuildUp.FreightChargesCurrency : "GBP";
        }

        private void SetDeclarationUcrAndPartCombination(ICdsDeclaration declarationToSave)
        {
            // Both values come from the previous documents, the part number from the first
            // qualifying DCS entry and the DUCR from the first qualifying DCR entry; either is
            // null when no entry qualifies.
            var declarationUcrPartNumber = GetDeclarationUcrPartNumberFromPreviousDocuments(declarationToSave.PreviousDocuments);
            var declarationUcr = GetDeclarationUcrFromPreviousDocuments(declarationToSave.PreviousDocuments);

            // Validation runs on every save, even when the declaration already has its own DUCR;
            // the values are then copied only into a declaration whose DUCR is empty, with the
            // part number going along with it.
            ValidateDeclarationUcrAndPartCombination(declarationToSave, declarationUcr, declarationUcrPartNumber);

            if (string.IsNullOrEmpty(declarationToSave.DeclarationUcr))
            {
                declarationToSave.DeclarationUcr = declarationUcr;
                declarationToSave.DeclarationUcrPartNumber = declarationUcrPartNumber;
            }
        }

        private void ValidateDeclarationUcrAndPartCombination(ICdsDeclaration declarationToSave, string ducr, string ducrPartNumber)
        {
            // Without a DCR previous document there is nothing to check.
            if (string.IsNullOrEmpty(ducr)) return;

            // For a declaration saved before, an unchanged DUCR and part number pass at once, so
            // the declaration is not refused for the combination it already holds itself.
            if (declarationToSave.Id != Guid.Empty)
            {
                var existingDeclarationUcrPartNumber = m_DataProvider.GetCurrentDeclarationUcrPartNumberForDeclaration(declarationToSave.Id);

                var existingDucrIdentifierForDeclaration = m_DataProvider.GetCdsDeclarationIdentifierInformation(declarationToSave.Id);

                if (!HasDucrOrDucrPartChangedSinceLastSave(existingDucrIdentifierForDeclaration, ducr, existingDeclarationUcrPartNumber, ducrPartNumber)) return;
            }

            var ducrPartsAssociatedToDeclarationUcr = m_DataProvider.GetPartNumbersAssociatedToDeclarationUcr(ducr);

            // A blank part is matched through IsNullOrEmpty here because the equality test below
            // would not treat null and empty as equal. Example: with parts "1" and "" already used
            // for a DUCR, part "1" fails below, a null or empty part fails here, and part "2"
            // passes.
            if (ducrPartsAssociatedToDeclarationUcr.Any(string.IsNullOrEmpty) && string.IsNullOrEmpty(ducrPartNumber))
            {
                ThrowDeclarationUcrAndPartCombinationAlreadyUsedFault(declarationToSave);
            }

            if (ducrPartsAssociatedToDeclarationUcr.Any(x => x == ducrPartNumber))
            {
                ThrowDeclarationUcrAndPartCombinationAlreadyUsedFault(declarationToSave);
            }
        }

        private static bool HasDucrOrDucrPartChangedSinceLastSave(ICdsDeclarationIdentifierData existingDucr, string ducr, string existingDeclarationUcrPartNumber, string ducrPartNumber)
        {
            // Part numbers treat null and empty as the same, so null against "" counts as
            // unchanged; the DUCR is compared exactly.
            return existingDucr.DeclarationUcr != ducr || (existingDeclarationUcrPartNumber ?? string.Empty) != (ducrPartNumber ?? string.Empty);
        }

        /// <summary>
        /// Logs the declaration's own DUCR, part number and LRN at debug level, then throws the
        /// fault with its fixed reason.
        /// </summary>
        private static void ThrowDeclarationUcrAndPartCombinationAlreadyUsedFault(ICdsDeclaration declarationToSave)
        {
            Logger.Debug(x => x.Message(string.Format("The DUCR [{0}] and DUCR part number [{1}] combination have have already been used for LRN: [{2}]", 
                                        declarationToSave.DeclarationUcr, 
                                        declarationToSave.DeclarationUcrPartNumber, 
                                        declarationToSave.LocalReferenceNumber)));

            throw new FaultException<DeclarationUcrAndPartCombinationAlreadyUsedFault>(new DeclarationUcrAndPartCombinationAlreadyUsedFault(), 
                                                                                       new FaultReason("The DUCR and DUCR part number combination have have already been used"));
        }

        private string GetDeclarationUcrPartNumberFromPreviousDocuments(IList<ICdsPreviousDocument> previousDocuments)
        {
            // Part numbers longer than three characters are passed over: with DCS references
            // "1234" and "12", "12" is taken.
            return previousDocuments.FirstOrDefault(x => x.Type == "DCS" && !string.IsNullOrEmpty(x.Reference) && x.Reference.Length <= 3)?.Reference;
        }

        private string GetDeclarationUcrFromPreviousDocuments(IList<ICdsPreviousDocument> previousDocuments)
        {
            // Same pattern for the DUCR, with references of up to 35 characters accepted.
            return previousDocuments.FirstOrDefault(x => x.Type == "DCR" && !string.IsNullOrEmpty(x.Reference) && x.Reference.Length <= 35)?.Reference;
        }

        private void SetDeclarationStatusForNewDeclaration(ICdsDeclaration declaration)
        {
            // An empty Id marks a declaration not yet saved. Only then is the status set, to the
            // lookup with the fixed Id below, and the status time set to the local time.
            if (declaration.Id == Guid.Empty)
            {
                Logger.Debug(x => x.Message("About to lookup declaration status"));
                declaration.DeclarationStatus = m_LookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(string.Format("Id = '{0}'", Guid.Parse("E198572E-D087-44CA-8D5C-A8A5009ABBD3")));
                declaration.StatusDateTime = DateTime.Now;
            }
        }

        private void SetStatisticalValueCurrencyToGbpOnAnyItemsWhichHaveStatistacalValueSet(ICdsDeclaration declaration)
        {
            foreach(var declarationItem in declaration.DeclarationItems)
            {
                // Each item with a statistical value gets GBP, and each item without one has its
                // currency cleared to null.
                declarationItem.StatisticalValueCurrency = declarationItem.StatisticalValue != null ? "GBP" : null;
            }
        }
    }
}
