using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.JobCostingService.ChargeLineImplementation
{
    internal class ChargeLineImpl
    {
        //Class Variables
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger = new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly Sequoia.DataProvider.Contracts.IJobCostingDataProvider m_DataProvider;
        private Server.Client.PublicationService.PublisherServiceClient m_PublisherServiceClient;
        private Server.Client.PublicationService.IPublisherServiceClient PublisherService
        {
            get { return m_PublisherServiceClient ?? (m_PublisherServiceClient = new Server.Client.PublicationService.PublisherServiceClient()); }
        }

        private readonly List<Sequoia.DataProvider.Contracts.Model.IChargeLineData> m_ParentChargeLines = new List<Sequoia.DataProvider.Contracts.Model.IChargeLineData>();

        //Constructor
        public ChargeLineImpl(Sequoia.DataProvider.Contracts.IJobCostingDataProvider dataProvider)
        {
            m_DataProvider = dataProvider;
        }

        //Class methods
        internal void CheckServerGeneratedChargeLines(IList<DataProvider.Contracts.Model.IChargeLineData> chargeLines)
        {
            Logger.Debug(x => x.Message("Checking for server Generated Charge Lines"));

            if (chargeLines == null || !chargeLines.Any())
                return;

            var serverGeneratedChargeLines = chargeLines.Where(x => x.IsGeneratedByServer).ToList();

            if (!serverGeneratedChargeLines.Any())
                return;

            foreach (var chargeLine in serverGeneratedChargeLines)
            {
                chargeLine.IsGeneratedByServer = false;
            }

            Logger.Debug(x => x.Message("Found server generated charge lines. " +
                                             "About to invoke Data provider to update the following ChargeLine(s) " +
                                             "({0}) by removing the IsGeneratedByServer flag", string.Join(", ", serverGeneratedChargeLines.Select(x1 => x1.ChargeLineId))));

            m_DataProvider.SaveChargeLines(serverGeneratedChargeLines);
        }

        internal void ManageChargeLines(Guid jobCostingHeaderId, IList<DataProvider.Contracts.Model.IChargeLineData> chargeLinesToSave, Guid requestingUserId, bool suppressEvents = false)
        {
            Logger.Debug(x => x.Message("Manage ChargeLine invoked for JobCostingHeaderID: [{0}] for {1} ChargeLines, made by user: [{2}]", jobCostingHeaderId, chargeLinesToSave.Count, requestingUserId));

            //Get all existing charge lines, to create linked list for display order (Create Or Update)
            var existingChargeLines = m_DataProvider.GetChargeLines(jobCostingHeaderId);

            if (!chargeLinesToSave.Any() || !chargeLinesToSave.Any(x => x.IsGeneratedByServer))
            {
                Logger.Debug(x => x.Message("Determined that none of the Charge Lines are Server Generated Charge Lines"));

                //Get all changeLines to delete
                var chargeLineDeletions = existingChargeLines.Where(x => chargeLinesToSave.All(c => c.ChargeLineId != x.ChargeLineId)).ToList();

                //Check if we need to delete any charge lines:
                foreach (var chargeLine in chargeLineDeletions)
                {
                    //Mark chargelines as Delete = true
                    MarkChargeLineAsDeleted(requestingUserId, chargeLine);
                }

                //Add applicable ACcruals or Sales to existingChargeLines
                AddDeletableAccrualsOrSalesToDeletableChargeLines(chargeLinesToSave, requestingUserId, existingChargeLines, chargeLineDeletions);

                var deletableSubordinateChargeLines = GetDeletableSubordinateChargeLines();
                if (deletableSubordinateChargeLines != null && deletableSubordinateChargeLines.Any())
                    chargeLineDeletions.AddRange(deletableSubordinateChargeLines);

                //Find all Charge Lines who's Accruals have been deleted and also apply the Actual Cost Id for deletion
                var accrualsForDeletion =
                    chargeLineDeletions.Where(x => x.AccrualData?.ActualCostData != null)
                        .Select(x => x.AccrualData.ActualCostData.ActualCostId)
                        .ToList();

                //Check if we need to delete any charge lines
                if (chargeLineDeletions.Any())
                {
                    if (accrualsForDeletion.Any())
                    {
                        Logger.Debug(
                            x => x.Message("Deleting Actual Cost from all accruals which are about to be deleted"));
                        m_DataProvider.DeleteActuals(accrualsForDeletion);
                    }

                    Logger.Debug(x => x.Message("Invoking DataProvider to SaveChargeLines with updated/deleted charge lines"));
                    //call to the service to delete the charge lines that have been removed. 
                    m_DataProvider.SaveChargeLines(chargeLineDeletions);
                }

                if (!suppressEvents)
                    PublishChargeLinesUpdatedEvent(deletableSubordinateChargeLines);
            }
            else
            {
                //Generate display order for the charge lines to save, following the existing charge lines
                var currentMaxOrder = existingChargeLines.Max(x => (int?)x.DisplayOrder) ?? 0;

                foreach (var chargeLine in chargeLinesToSave)
                {
                    currentMaxOrder += 1;
                    chargeLine.DisplayOrder = currentMaxOrder;
                }
            }

            //SaveChargeLines
            if (chargeLinesToSave.Any())
            {
                m_DataProvider.SaveChargeLines(chargeLinesToSave);
            }
        }

        private void PublishChargeLinesUpdatedEvent(List<Sequoia.DataProvider.Contracts.Model.IChargeLineData> deletableSubordinateChargeLines)
        {
            //No Charge lines were deleted
            if (deletableSubordinateChargeLines == null || !deletableSubordinateChargeLines.Any())
                return;

            Logger.Debug(x => x.Message("Publishing multipleChargeLinesSavedEvent for all charge lines which have been updated/deleted."));

            var chargeLinesSavedEventArgs = new List<Sequoia.Common.Domain.Events.ChargeLinesSavedEventArgs>();

            //Group charge lines based on JobCostingHeaderID
            foreach (var chargeLine in deletableSubordinateChargeLines.GroupBy(x => x.JobCostingHeaderId))
            {
                chargeLinesSavedEventArgs.Add(new Sequoia.Common.Domain.Events.ChargeLinesSavedEventArgs()
                {
                    JobCostingHeaderId = chargeLine.Key,
                    UpdateChargeLineIds = chargeLine.Select(x => x.ChargeLineId).ToList()
                });
            }

            var eventArgs = new Sequoia.Common.Domain.Events.MultipleChargeLinesSavedEvent()
            {
                ChargeLines = chargeLinesSavedEventArgs
            };

            //Set info to publish the events
            var message = new Server.Client.PublicationService.PublicationMessage()
            {
                Sender = "JobCostingService",
                EventOperation = "multipleChargeLinesSavedEvent",
                Recepient = "multicast",
                Content = CYRETIX.Common.Utilities.BinarySerializeObject(eventArgs)
            };

            PublisherService.PublishMessageSync(message);
        }

        private List<Sequoia.DataProvider.Contracts.Model.IChargeLineData> GetDeletableSubordinateChargeLines()
        {
            var deletableseSubordinateChargeLines = new List<Sequoia.DataProvider.Contracts.Model.IChargeLineData>();

            //Get children charge lines that also need to be deleted
            foreach (var parentChargeLine in m_ParentChargeLines)
            {
                //If this has been apportioned, get all ChildChargeLines and mark its Accurals as Deleted
                if (parentChargeLine.AccrualData != null && parentChargeLine.AccrualData.ApportionmentMode != (int)Sequoia.Common.Domain.Enum.ApportionmentMode.NotSet)
                {
                    Logger.Debug(x => x.Message("ChargeLine with ID: {0} had been apportioned. Gathering Child ChargeLines to delete them aswell", parentChargeLine.ChargeLineId));
                    
                    //Need to also delete all its children
                    foreach (var subordinateChargeLine in m_DataProvider.GetSubordinateChargeLines(parentChargeLine.ChargeLineId))
                    {
                        //Mark His charge lies as delete
                        if (subordinateChargeLine.AccrualData != null)
                        {
                            Logger.Debug(x => x.Message("Marking Accrual on Child ChargeLine with ID: [{0}] as Deleted", subordinateChargeLine.ChargeLineId));
                            subordinateChargeLine.AccrualData.IsDeleted = true;
                        }

                        if (subordinateChargeLine.SaleData == null)
                        {
                            //If the child ChargeLine has no sales data (Ie. No tax, freight or commission). Delete ChargeLine aswell, or this will always exist. 
                            Logger.Debug(x => x.Message("The Child ChargeLine has no Sale data associated, therefore the entire ChargeLine can be deleted"));
                            subordinateChargeLine.IsDeleted = true;
                        }

                        // We want the Data Provider to delete it
                        subordinateChargeLine.IsGeneratedByServer = true;

                        deletableseSubordinateChargeLines.Add(subordinateChargeLine);
                    }
                }
            }

            return deletableseSubordinateChargeLines;
        }

        private void AddDeletableAccrualsOrSalesToDeletableChargeLines(IList<DataProvider.Contracts.Model.IChargeLineData> chargeLinesToSave, Guid userId, IList<DataProvider.Contracts.Model.IChargeLineData> existingChargeLines, List<DataProvider.Contracts.Model.IChargeLineData> deletableChargeLines)
        {
            //We need to find any charge lines for which we did not receive an accrual or sale ID, however a corresponding accrual or sale exists in the database
            // This indicates that the UI whats to remove this
            foreach (var chargeLineToSave in chargeLinesToSave)
            {
                //Ignore new ones, as it does not exist.
                if (chargeLineToSave.ChargeLineId == Guid.Empty)
                    continue;

                var existingChargeLine = existingChargeLines.SingleOrDefault(x => x.ChargeLineId == chargeLineToSave.ChargeLineId);

                if (existingChargeLine == null)
                    continue;

                //Check Accruals
                if (existingChargeLine.AccrualData != null)
                {
                    //We received no accrual data, remove accrual data (Indicating no accrual data should exist for this charge line):
                    if (chargeLineToSave.AccrualData == null || chargeLineToSave.AccrualData.AccrualId != existingChargeLine.AccrualData.AccrualId)
                    {
                        //Remove existing Accrual Data
                        Logger.Debug(x => x.Message("Accrual no longer exists on ChargeLine being saved with ID: [{0}]. Marking Accrual as deleted", chargeLineToSave.ChargeLineId));

                        existingChargeLine.AccrualData.IsDeleted = true;
                        existingChargeLine.AccrualData.ModifiedBy = userId;
                        existingChargeLine.AccrualData.ModifiedOn = DateTime.Now;

                        //Add to a parentChargeLine. We may need to delete Child dependent tax and freight Charge lines
                        m_ParentChargeLines.Add(existingChargeLine);
                    }
                }

                //Check Sales
                if (existingChargeLine.SaleData != null)
                {
                    //We received no sale data, remove sale data (Indicating no sale data should exist for this charge line):
                    if (chargeLineToSave.SaleData == null || chargeLineToSave.SaleData.SaleId != existingChargeLine.SaleData.SaleId)
                    {
                        //Remove existing Sale Data
                        Logger.Debug(x => x.Message("Sale no longer exists on ChargeLine being saved with ID: [{0}]. Marking Sale as deleted", chargeLineToSave.ChargeLineId));

                        existingChargeLine.SaleData.IsDeleted = true;
                        existingChargeLine.SaleData.ModifiedBy = userId;
                        existingChargeLine.SaleData.ModifiedOn = DateTime.Now;
                    }
                }

                //If any accrual or sale data was deleted, add this chargelineData for deletion aswell
                if (existingChargeLine.AccrualData?.IsDeleted == true || existingChargeLine.SaleData?.IsDeleted == true)
                {
                    deletableChargeLines.Add(existingChargeLine);
                }
            }
        }

        private void MarkChargeLineAsDeleted(Guid userId, DataProvider.Contracts.Model.IChargeLineData deletableChargeLine)
        {
            //Check if this IsGeneratedByServer
            if (deletableChargeLine.IsGeneratedByServer)
            {
                //Its been generated by the server, rather remove the IsGeneratedByServer Flag, allow the Data Provider to remove this corresponding Data
                Logger.Debug(x => x.Message("ChargeLine: [{0}] Has IsGeneratedByServer. Removing this flag.", deletableChargeLine.ChargeLineId));
                deletableChargeLine.IsGeneratedByServer = false;
                return;
            }
            else
            {
                //ChargeLine was not in our list of charge lines. Therefore it must be deleted. 
                Logger.Debug(x => x.Message("Marking ChargeLine: [{0}] as deleted as the service call did not contain this ChargeLine, therefore it must have been deleted.", deletableChargeLine.ChargeLineId));
                deletableChargeLine.IsDeleted = true;
                deletableChargeLine.ModifiedBy = userId;
                deletableChargeLine.ModifiedOn = DateTime.Now;

                //Check if it has accruals or sales
                if (deletableChargeLine.AccrualData != null)
                {
                    Logger.Debug(x => x.Message("Also marking associated Accrual as Deleted for ChargeLine: [{0}]", deletableChargeLine.ChargeLineId));
                    deletableChargeLine.AccrualData.IsDeleted = true;
                    deletableChargeLine.AccrualData.ModifiedBy = userId;
                    deletableChargeLine.AccrualData.ModifiedOn = DateTime.Now;
                }

                if (deletableChargeLine.SaleData != null)
                {
                    Logger.Debug(x => x.Message("Also marking associated Sale as Deleted for ChargeLine: [{0}]", deletableChargeLine.ChargeLineId));
                    deletableChargeLine.SaleData.IsDeleted = true;
                    deletableChargeLine.SaleData.ModifiedBy = userId;
                    deletableChargeLine.SaleData.ModifiedOn = DateTime.Now;
                }

                //Add to a parentChargeLine. We may need to delete Child dependent tax and freight Charge lines
                m_ParentChargeLines.Add(deletableChargeLine);
            }

            //Also check if this chargeLine is a declarationChargeLine. 
            //If it should be deleted and not extracted, the declarationLink must be deleted. 
            Logger.Debug(x => x.Message("Invoking DataProvider to DeleteDeclarationChargeLineLink incase the ChargeLine being deleted is linked to a Declaration (Or was generated by the server for the Declaration TaxLines)"));
            m_DataProvider.DeleteCdsDeclarationChargeLineLink(deletableChargeLine.ChargeLineId);
        }
    }
}
