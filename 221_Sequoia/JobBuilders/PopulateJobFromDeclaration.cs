/*
 * Attaches a declaration to a job and copies its summary data onto the job header. The declaration
 * becomes the job's own declaration only when the job has none and no task status links a CDS
 * declaration; otherwise it is added as an extra association. Removal declarations then update
 * only the import task statuses. Other declarations update export tasks when an offline entry
 * exists. With a SAD header they also copy packages, goods description, parties, the consignment
 * reference and import costs, and complete customs tasks for border transport mode code "4".
 */
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Job.JobBuilders
{
    internal class PopulateJobFromDeclaration : IJobPopulator<Declaration>
    {
        public void BuildJob(JobHeader jobHeader, Declaration objectsToCreateJobFrom)
        {
            // A job with no declarations but a task linked to a CDS declaration takes the else
            // branch, so the declaration is added as an association instead of owning the job.
            if (!jobHeader.Declarations.Any() && !IsJobAssociatedToCdsDeclaration(jobHeader))
            {
                objectsToCreateJobFrom.JobHeader = jobHeader;
            }
            else
            {
                jobHeader.AddAssociationToDeclaration(objectsToCreateJobFrom);
            }

            // The early return means a removal never touches packages, parties or costs, even when
            // it has a SAD header.
            if (objectsToCreateJobFrom.DeclarationType.IsRemoval)
            {
                CompleteImportJobTasks(jobHeader, objectsToCreateJobFrom);
                return;
            }

            // Runs for any declaration type; an export with mode "4" later runs
            // CompleteExportJobTasks again, which writes the same completion value and keeps the
            // already attached declaration.
            if (!objectsToCreateJobFrom.OfflineEntry.IsNull())
            {
                CompleteExportJobTasks(jobHeader, objectsToCreateJobFrom);
            }
            // Without a SAD header nothing beyond the task updates above is copied.
            if (objectsToCreateJobFrom.SadHeader.IsNull())return;
            jobHeader.Packages = objectsToCreateJobFrom.SadHeader.TotalPackages;
            if (objectsToCreateJobFrom.SadHeader.DeclarationItems.Any())
            {
                // Only the first item's goods description is used, whatever the number of items.
                jobHeader.GoodsDescription = objectsToCreateJobFrom.SadHeader.DeclarationItems[0].GoodsDescription;
            }

            PopulateParties(jobHeader, objectsToCreateJobFrom);

            // Codes "1" and "3" both set the reference from MasterUcr; any other code leaves the
            // header's existing value.
            if(objectsToCreateJobFrom.DeclarationType.IsImport && objectsToCreateJobFrom.SadHeader.BorderTransportMode.Code == "1")
                jobHeader.UniqueConsignmentReference = objectsToCreateJobFrom.SadHeader.MasterUcr;

            if (objectsToCreateJobFrom.DeclarationType.IsImport && objectsToCreateJobFrom.SadHeader.BorderTransportMode.Code == "3")
                jobHeader.UniqueConsignmentReference = objectsToCreateJobFrom.SadHeader.MasterUcr;

            if (objectsToCreateJobFrom.DeclarationType.IsImport)
            {
                PopulateCostsFromDeclaration(jobHeader, objectsToCreateJobFrom);
            }

            if (objectsToCreateJobFrom.DeclarationType.IsImport && objectsToCreateJobFrom.SadHeader.BorderTransportMode.Code == "4")
            {
                CompleteImportJobTasks(jobHeader, objectsToCreateJobFrom);
            }

            if (objectsToCreateJobFrom.DeclarationType.IsExport && objectsToCreateJobFrom.SadHeader.BorderTransportMode.Code == "4")
            {
                CompleteExportJobTasks(jobHeader, objectsToCreateJobFrom);
            }
        }

        /// <summary>
        /// True when any task status has at least one CDS-declaration link whose CdsDeclaration is
        /// set; links with a null declaration are ignored.
        /// </summary>
        private bool IsJobAssociatedToCdsDeclaration(JobHeader jobHeader)
        {
            return
                jobHeader.JobTaskStatuses.SelectMany(
                    x =>
                    x.JobTaskStatusCdsDeclarations.Where(y => !y.CdsDeclaration.IsNull())
                     .Select(y => y.CdsDeclaration)).Any();
        }

        /// <summary>
        /// Currency and freight charge are always overwritten; transport costs are copied only when
        /// the job type equals the AirImport row.
        /// </summary>
        private void PopulateCostsFromDeclaration(JobHeader jobHeader, Declaration objectsToCreateJobFrom)
        {
            jobHeader.Currency = objectsToCreateJobFrom.SadHeader.ValueBuildup.FreightChargeCurr;
            jobHeader.FreightCharges = objectsToCreateJobFrom.SadHeader.ValueBuildup.FreightChargeAmount;
            if (jobHeader.JobType == JobTypeDataRow.AirImport(jobHeader.PersistenceManager))
            {
                jobHeader.TransportCosts = objectsToCreateJobFrom.SadHeader.ValueBuildup.AirTransportCosts;
            } 
        }

        /// <summary>
        /// An existing account on the party is used directly; otherwise a non-empty party gets a
        /// new account built by SetJobAccount, and an empty party leaves the header's consignee or
        /// consignor unchanged.
        /// </summary>
        private static void PopulateParties(JobHeader jobHeader, Declaration objectsToCreateJobFrom)
        {
            if (!objectsToCreateJobFrom.SadHeader.ConsigneeParty.Account.IsNull())
            {
                jobHeader.Consignee = objectsToCreateJobFrom.SadHeader.ConsigneeParty.Account;
            }
            else if (!objectsToCreateJobFrom.SadHeader.ConsigneeParty.IsEmpty())
            {
                jobHeader.AddConsignee();
                SetJobAccount(jobHeader.Consignee, objectsToCreateJobFrom.SadHeader.ConsigneeParty);
            }

            if (!objectsToCreateJobFrom.SadHeader.ConsignorParty.Account.IsNull())
            {
                jobHeader.Consignor = objectsToCreateJobFrom.SadHeader.ConsignorParty.Account;
            }
            else if(!objectsToCreateJobFrom.SadHeader.ConsignorParty.IsEmpty())
            {
                jobHeader.AddConsignor();
                SetJobAccount(jobHeader.Consignor, objectsToCreateJobFrom.SadHeader.ConsignorParty);
            }
        }

        /// <summary>
        /// Each missing piece ends the method, so with no customs-action status the inventory
        /// status is not updated either, even if the declaration has an agent inventory.
        /// </summary>
        private static void CompleteImportJobTasks(JobHeader jobHeader, Declaration declaration)
        {
            var atjJobTaskStatuses = jobHeader.JobTaskStatuses.Where(
                    jobTaskStatus => jobTaskStatus.JobTask.TaskKey == "jobTask://imports.air.customsAction").FirstOrDefault();

            if(atjJobTaskStatuses.IsNull()) return;
            atjJobTaskStatuses.IsCompleted = declaration.IsCustomsActionTaskComplete();
            // Only the first declaration is attached; later declarations update the completion
            // flag but keep the earlier link.
            if (atjJobTaskStatuses.Declaration.IsNull())
            {
                atjJobTaskStatuses.Declaration = declaration;
            }

            if(declaration.AgentInventory.IsNull()) return;
            var isInventoryTaskComplete = declaration.AgentInventory.IsInventoryTaskComplete();
            var atjInventoryJobTaskStatuses = jobHeader.JobTaskStatuses.Where(
                    jobTaskStatus => jobTaskStatus.JobTask.TaskKey == "jobTask://imports.air.inventoryConsignment").FirstOrDefault();

            if (atjInventoryJobTaskStatuses.IsNull())return;
            atjInventoryJobTaskStatuses.IsCompleted = isInventoryTaskComplete;
        }

        /// <summary>
        /// Same as the import case for the export customs-action task, without any inventory step.
        /// </summary>
        private static void CompleteExportJobTasks(JobHeader jobHeader, Declaration declaration)
        {
            var atjJobTaskStatuses = jobHeader.JobTaskStatuses.Where(
                    jobTaskStatus => jobTaskStatus.JobTask.TaskKey == "jobTask://exports.air.customsAction").FirstOrDefault();
            if (atjJobTaskStatuses.IsNull()) return;
            atjJobTaskStatuses.IsCompleted = declaration.IsCustomsActionTaskComplete();
            if (atjJobTaskStatuses.Declaration.IsNull())
            {
                atjJobTaskStatuses.Declaration = declaration;
            }
        }

        /// <summary>
        /// Marks the account single-use and adds a new address on every call rather than updating
        /// an existing one.
        /// </summary>
        private static void SetJobAccount(Account jobAccount, IDeclarationParty declarationParty)
        {
            jobAccount.Name = declarationParty.Name;
            jobAccount.Eori = declarationParty.TradersIdentityNumber;
            jobAccount.IsSingleUse = true;

            var accountAddress = jobAccount.AddAddress();
            accountAddress.Street1 = declarationParty.Street;
            accountAddress.City = declarationParty.City;
            accountAddress.PostCode = declarationParty.PostCode;
            accountAddress.Country = declarationParty.Country;
        }
    }
}
