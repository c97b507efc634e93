/*
 * Creates, repoints and removes the link rows that tie a job header, an agent inventory and a
 * declaration (plain, CDS or safety and security) to each other, and keeps the job's customs task
 * rows pointing at the linked declarations. The internal Link methods reject a missing first
 * argument with an ArgumentException, then hand off to a Manage method, or, for some of them, to
 * an UnLink method when the second argument is missing. Each Manage method first asks
 * ValidationManager through the CanLink wrappers and returns without any change on a failed
 * result, then reuses an existing link row before creating one. The recursive flag lets a Manage
 * call carry a new link on to the third member of the job/inventory/declaration triangle, while
 * the nested call is made with true and does not carry it back. The getter helpers return the
 * linked object or the persistence manager's null entity rather than null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobDeclarationAgentInventoryLinkValidation
{
    /// <summary>
    /// Links JobHeader to Declaration, or Declaration to JobHeader or AgentInventory and vice versa.
    /// </summary>
    internal static class JobAgentInventoryDeclarationLinkManager
    {

        #region Static Methods



        #region Linking Methods

        /// <summary>
        /// When IsBusinessObjectNull reports the job as missing, the call works as a detach: the
        /// declaration's JobDeclaration row is deleted instead of a link being made.
        /// </summary>
        internal static void LinkDeclarationToJob(Declaration declaration, JobHeader jobHeader)
        {
            // The declaration is mandatory; the exception message carries only the parameter name.
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration))
                throw new System.ArgumentException("declaration");

            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
                ManageJobDeclarationLinkTable(jobHeader, declaration, false);
            else
                UnLinkDeclarationFrom(declaration, JobAgentInventoryDeclarationLinkType.Job);
        }

        /// <summary>
        /// Unlike LinkDeclarationToJob, a missing job does nothing here and no CDS link is removed;
        /// detaching goes through UnLinkJobHeaderFromCdsDeclaration.
        /// </summary>
        internal static void LinkCdsDeclarationToJob(CdsDeclaration declaration, JobHeader jobHeader)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration))
                throw new System.ArgumentException("cds declaration");

            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
                ManageCdsDeclarationJobLinkTable(jobHeader, declaration);
            
        }


        /// <summary>
        /// Same shape as the CDS variant: a missing job is a no-op, and removal goes through
        /// UnLinkJobHeaderFromSafetyAndSecurityDeclaration.
        /// </summary>
        internal static void LinkSafetyAndSecurityDeclarationToJob(SafetyAndSecurityDeclaration declaration, JobHeader jobHeader)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration))
                throw new System.ArgumentException("safety and security declaration");

            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
                ManageSafetyAndSecurityDeclarationLinkTable(jobHeader, declaration);

        }

        /// <summary>
        /// A missing inventory deletes the declaration's first live AgentInventoryDeclaration row
        /// instead of linking.
        /// </summary>
        internal static void LinkDeclarationToAgentInventory(Declaration declaration, AgentInventory agentInventory)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration))
                throw new System.ArgumentException("declaration");

            if (!BusinessObjectFunctions.IsBusinessObjectNull(agentInventory))
                ManageAgentInventoryDeclarationLinkTable(agentInventory, declaration, false);
            else
                UnLinkDeclarationFrom(declaration, JobAgentInventoryDeclarationLinkType.AgentInventory);
        }

        /// <summary>
        /// Mirror of LinkDeclarationToJob from the job side, except that a missing declaration is a
        /// no-op; UnLinkJobHeaderFromDeclaration removes one explicitly.
        /// </summary>
        internal static void LinkJobHeaderToDeclaration(JobHeader jobHeader, Declaration declaration)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
                throw new System.ArgumentException("jobHeader");

            if (!BusinessObjectFunctions.IsBusinessObjectNull(declaration))
                ManageJobDeclarationLinkTable(jobHeader, declaration, false);
        }

        /// <summary>
        /// A missing inventory removes the job's JobAgentInventory row and flags its inventory
        /// consignment task as deleted; the null declaration passed on is not read in that branch.
        /// </summary>
        internal static void LinkJobHeaderToAgentInventory(JobHeader jobHeader, AgentInventory agentInventory)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
                throw new System.ArgumentException("jobHeader");

            if (!BusinessObjectFunctions.IsBusinessObjectNull(agentInventory))
                ManageJobAgentInventoryLinkTable(jobHeader, agentInventory, false);
            else
                UnLinkJobHeaderFrom(jobHeader, null, JobAgentInventoryDeclarationLinkType.AgentInventory);
        }

        /// <summary>
        /// A missing declaration deletes the inventory's first live AgentInventoryDeclaration row.
        /// </summary>
        internal static void LinkAgentInventoryToDeclaration(AgentInventory agentInventory, Declaration declaration)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory))
                throw new System.ArgumentException("agentInventory");

            if (!BusinessObjectFunctions.IsBusinessObjectNull(declaration))
                ManageAgentInventoryDeclarationLinkTable(agentInventory, declaration, false);
            else
                UnLinkAgentInventoryFrom(agentInventory, JobAgentInventoryDeclarationLinkType.Declaration);
        }

        /// <summary>
        /// Goes through the same ManageJobAgentInventoryLinkTable call as
        /// LinkJobHeaderToAgentInventory, with the arguments put into its order; a missing job
        /// deletes the inventory's JobAgentInventory row.
        /// </summary>
        internal static void LinkAgentInventoryToJobHeader(AgentInventory agentInventory, JobHeader jobHeader)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory))
                throw new System.ArgumentException("agentInventory");

            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
                ManageJobAgentInventoryLinkTable(jobHeader, agentInventory, false);
            else
                UnLinkAgentInventoryFrom(agentInventory, JobAgentInventoryDeclarationLinkType.Job);
        }
        #endregion

        #region Unlinking Methods

        /// <summary>
        /// type names the side to detach from, and AgentInventory is rejected because an inventory
        /// has no link to itself. Job deletes the inventory's JobAgentInventory row; any other
        /// value (Declaration) deletes its first AgentInventoryDeclaration row not marked deleted.
        /// </summary>
        private static void UnLinkAgentInventoryFrom(AgentInventory agentInventory, JobAgentInventoryDeclarationLinkType type)
        {
            if (type == JobAgentInventoryDeclarationLinkType.AgentInventory)
                throw new System.ArgumentException("type");
            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory))
                throw new System.ArgumentException("agentInventory");

            if (type == JobAgentInventoryDeclarationLinkType.Job)
            {
                var agentInventoryToDeleteLink = agentInventory.JobAgentInventory;
                if (!BusinessObjectFunctions.IsBusinessObjectNull(agentInventoryToDeleteLink))
                    agentInventoryToDeleteLink.Delete();
            }
            else
            {
                // Filtering on IsDeleted keeps an already deleted row from being picked again;
                // only the first live row is removed, so any further live rows stay.
                var agentInventoryDeclarationToDeleteLink = agentInventory
                    .AgentInventoryDeclarations.FirstOrDefault(x => !x.IsDeleted);
                if (!BusinessObjectFunctions.IsBusinessObjectNull(agentInventoryDeclarationToDeleteLink))
                    agentInventoryDeclarationToDeleteLink.Delete();
            }
        }

        /// <summary>
        /// Same pattern from the declaration side: Declaration is rejected, AgentInventory deletes
        /// the first live AgentInventoryDeclaration row, and any other value (Job) deletes the
        /// declaration's JobDeclaration row.
        /// </summary>
        private static void UnLinkDeclarationFrom(Declaration declaration, JobAgentInventoryDeclarationLinkType type)
        {
            if (type == JobAgentInventoryDeclarationLinkType.Declaration)
                throw new System.ArgumentException("type");
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration))
                throw new System.ArgumentException("declaration");
            if (type == JobAgentInventoryDeclarationLinkType.AgentInventory)
            {
                var agentInventoryDeclarationToDeleteLink = declaration
                    .AgentInventoryDeclarations.FirstOrDefault(x => !x.IsDeleted);
                if (!BusinessObjectFunctions.IsBusinessObjectNull(agentInventoryDeclarationToDeleteLink))
                    agentInventoryDeclarationToDeleteLink.Delete();
            }
            else
            {
                var declarationLink = declaration.JobDeclaration;
                if (!BusinessObjectFunctions.IsBusinessObjectNull(declarationLink))
                    declarationLink.Delete();
            }
        }

        /// <summary>
        /// declaration is read only in the Declaration branch; the AgentInventory branch ignores
        /// it, which is why LinkJobHeaderToAgentInventory can pass null.
        /// </summary>
        private static void UnLinkJobHeaderFrom(JobHeader jobHeader, Declaration declaration,
            JobAgentInventoryDeclarationLinkType type)
        {
            if (type == JobAgentInventoryDeclarationLinkType.Job)
                throw new System.ArgumentException("type");
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
                throw new System.ArgumentException("jobHeader");
            if (type == JobAgentInventoryDeclarationLinkType.AgentInventory)
            {
                var jobAgentInventoryToDeleteLink = jobHeader.JobAgentInventory;
                if (!BusinessObjectFunctions.IsBusinessObjectNull(jobAgentInventoryToDeleteLink))
                    jobAgentInventoryToDeleteLink.Delete();

                // Besides deleting the link row, the job's inventory consignment task is flagged
                // through IsDeleted, matched by a TaskName containing the key; only the first
                // match is flagged.
                var agentInventoryTask =
                    jobHeader.JobTaskStatuses.FirstOrDefault(jts => !String.IsNullOrEmpty(jts.TaskName) && jts.TaskName.Contains("jobTask://imports.air.inventoryConsignment"));
                if (!BusinessObjectFunctions.IsBusinessObjectNull(agentInventoryTask))
                    agentInventoryTask.IsDeleted = true;
            }
            else
            {
                // A missing declaration leaves the job untouched. Only a live JobDeclaration row
                // that points at this exact declaration is deleted, so other declarations on the
                // same job keep their links.
                if(!BusinessObjectFunctions.IsBusinessObjectNull(declaration))
                {
                    var jobDeclarationToDeleteLink =
                        jobHeader.JobDeclarations.FirstOrDefault(x => !x.IsDeleted && x.Declaration == declaration);
                    if (!BusinessObjectFunctions.IsBusinessObjectNull(jobDeclarationToDeleteLink))
                        jobDeclarationToDeleteLink.Delete();
                }
            }
        }

        /// <summary>
        /// Wrapper that fixes the type to Declaration; jobHeader is checked inside, declaration is
        /// not, and a missing one makes the call a no-op.
        /// </summary>
        internal static void UnLinkJobHeaderFromDeclaration(JobHeader jobHeader, Declaration declaration)
        {
            UnLinkJobHeaderFrom(jobHeader, declaration, JobAgentInventoryDeclarationLinkType.Declaration);
        }

        /// <summary>
        /// Flags the job's inventory consignment task as deleted, found here by its JobTask.TaskKey
        /// rather than by TaskName, then deletes the declaration's first
        /// JobTaskStatusCdsDeclarations row. Only the first matching task and the first link row
        /// are affected.
        /// </summary>
        internal static void UnLinkJobHeaderFromCdsDeclaration(JobHeader jobHeader, CdsDeclaration declaration)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration))
                throw new System.ArgumentException("Cds declaration");

            JobTaskStatus taskToUpdate =
                jobHeader.JobTaskStatuses.FirstOrDefault(jts => !String.IsNullOrEmpty(jts.JobTask.TaskKey) && jts.JobTask.TaskKey.Contains("jobTask://imports.air.inventoryConsignment"));
            if (!BusinessObjectFunctions.IsBusinessObjectNull(taskToUpdate))
            {
                taskToUpdate.IsDeleted = true;
            }

            var declarationLink = declaration.JobTaskStatusCdsDeclarations.FirstOrDefault();
            if (!BusinessObjectFunctions.IsBusinessObjectNull(declarationLink))
                declarationLink.Delete();
        }

        /// <summary>
        /// jobHeader is not read: the declaration's first
        /// JobTaskStatusSafetyAndSecurityDeclarations row is deleted without being compared with
        /// it.
        /// </summary>
        internal static void UnLinkJobHeaderFromSafetyAndSecurityDeclaration(JobHeader jobHeader, SafetyAndSecurityDeclaration declaration)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration))
                throw new System.ArgumentException("SafetyAndSecurity declaration");

            var declarationLink = declaration.JobTaskStatusSafetyAndSecurityDeclarations.FirstOrDefault();
            if (!BusinessObjectFunctions.IsBusinessObjectNull(declarationLink))
                declarationLink.Delete();
        }

        #endregion


        #region Management methods

        /// <summary>
        /// A failed validation returns silently, so callers get no signal that the link was
        /// refused. Link rows are reused in this order: the inventory's first live row, else the
        /// declaration's first live row, else a new AgentInventoryDeclaration. A reused row is
        /// repointed at both ends, so a row that linked another partner moves to this pair.
        /// </summary>
        private static void ManageAgentInventoryDeclarationLinkTable(AgentInventory agentInventory, Declaration declaration, bool recursive)
        {
            var validations = CanLinkAgentInventoryDeclaration(agentInventory, declaration);
            if (validations.Any())
                return;

            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.AgentInventoryDeclarations.FirstOrDefault(x => !x.IsDeleted)))
            {
                if(BusinessObjectFunctions.IsBusinessObjectNull(declaration.AgentInventoryDeclarations.FirstOrDefault(x => !x.IsDeleted)))
                    AgentInventoryDeclaration.Create(agentInventory, declaration);
                else
                {
                    var agentInventoryToLink =
                        declaration.AgentInventoryDeclarations.FirstOrDefault(x => !x.IsDeleted);
                    agentInventoryToLink.Declaration = declaration;
                    agentInventoryToLink.AgentInventory = agentInventory;
                }
            }
            else
            {
                var agentInventoryToLink =
                    agentInventory.AgentInventoryDeclarations.FirstOrDefault(x => !x.IsDeleted);
                agentInventoryToLink.Declaration = declaration;
                agentInventoryToLink.AgentInventory = agentInventory;
            }
            // With recursive false, the job side is completed. If only one of the pair has a job,
            // the other is linked to that same job with recursive true, so the nested call does
            // not come back here. If both or neither have a job, nothing more happens. Example:
            // inventory on job J and a declaration with no job lead to
            // ManageJobDeclarationLinkTable(J, declaration, true).
            if (!recursive)
            {
                if (!BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.JobHeader) &&
                    BusinessObjectFunctions.IsBusinessObjectNull(declaration.JobHeader))
                    ManageJobDeclarationLinkTable(agentInventory.JobHeader, declaration, true);
                if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.JobHeader) &&
                    !BusinessObjectFunctions.IsBusinessObjectNull(declaration.JobHeader))
                    ManageJobAgentInventoryLinkTable(declaration.JobHeader, agentInventory, true);
            }
        }

        /// <summary>
        /// Prefers the job's existing JobAgentInventory row, then the inventory's, and creates one
        /// only when neither has a row. The reused row is repointed at this job and inventory, so a
        /// row held by another job or inventory moves to this pair.
        /// </summary>
        private static void ManageJobAgentInventoryLinkTable(JobHeader jobHeader, AgentInventory agentInventory, bool recursive)
        {
            var failedValidationResults = CanLinkJobAgentInventory(jobHeader, agentInventory);
            if (failedValidationResults.Any())
                return;

            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.JobAgentInventory) && BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.JobAgentInventory))
                JobAgentInventory.Create(jobHeader, agentInventory);
            else
            {
                var jobAgentInventoryLink = BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.JobAgentInventory)
                    ? agentInventory.JobAgentInventory
                    : jobHeader.JobAgentInventory;
                jobAgentInventoryLink.AgentInventory = agentInventory;
                jobAgentInventoryLink.JobHeader = jobHeader;
            }

            // Only an inventory consignment task that already exists gets the inventory; none is
            // added here, unlike in ManageCdsDeclarationJobLinkTable.
            var listOfTasks = jobHeader.GetJobTaskFromKey("jobTask://imports.air.inventoryConsignment");
            if (!BusinessObjectFunctions.IsBusinessObjectNull(listOfTasks))
                listOfTasks.AgentInventory = agentInventory;

            // Carries the inventory's declaration over to the job only when the job does not
            // already list it, with recursive true so the nested call does not come back.
            if (!recursive)
            {
                if (!BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.Declaration) &&
                    !jobHeader.Declarations.Contains(agentInventory.Declaration))
                    ManageJobDeclarationLinkTable(jobHeader, agentInventory.Declaration, true);
            }

            // This CDS step runs whether or not the call is recursive, so it also happens when
            // reached from ManageJobDeclarationLinkTable.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.CdsDeclaration))
                ManageJobCdsDeclarationLinkTable(jobHeader, agentInventory.CdsDeclaration);
        }

        /// <summary>
        /// Validates and then places the CDS declaration on the job's customs task; no link row of
        /// its own is created here.
        /// </summary>
        private static void ManageJobCdsDeclarationLinkTable(JobHeader jobHeader, CdsDeclaration declaration)
        {
            var failedValidationResults = CanLinkJobCdsDeclaration(jobHeader, declaration);
            if (failedValidationResults.Any())
                return;

            SetCdsDeclarationJobTask(jobHeader, declaration);
        }

        /// <summary>
        /// Entry from the CDS side: after placing the declaration on the customs task, it finds the
        /// inventory through the declaration's first AgentInventoryCdsDeclarations row and links it
        /// to the job inline rather than through ManageJobAgentInventoryLinkTable. If there is no
        /// inventory, or the job/inventory validation fails, the task placement made above stays
        /// and the method returns.
        /// </summary>
        private static void ManageCdsDeclarationJobLinkTable(JobHeader jobHeader, CdsDeclaration declaration)
        {
            var failedValidationResults = CanLinkJobCdsDeclaration(jobHeader, declaration);
            if (failedValidationResults.Any())
                return;

            SetCdsDeclarationJobTask(jobHeader, declaration);

            // DefaultIfEmpty(null) makes FirstOrDefault give null when the declaration has no
            // links; the first link is taken without an IsDeleted filter.
            var agentInventory = declaration.AgentInventoryCdsDeclarations.Select(link => link.AgentInventory)
                                    .DefaultIfEmpty(null).FirstOrDefault();
            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory))
                return;

            var aiValidationResults = CanLinkJobAgentInventory(jobHeader, agentInventory);
            if (aiValidationResults.Any())
                return;

            // Same row reuse rule as ManageJobAgentInventoryLinkTable: the job's row first, then
            // the inventory's, and a new row only if neither exists.
            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.JobAgentInventory) && BusinessObjectFunctions.IsBusinessObjectNull(agentInventory.JobAgentInventory))
                JobAgentInventory.Create(jobHeader, agentInventory);
            else
            {
                var jobAgentInventoryLink = BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.JobAgentInventory)
                    ? agentInventory.JobAgentInventory
                    : jobHeader.JobAgentInventory;
                jobAgentInventoryLink.AgentInventory = agentInventory;
                jobAgentInventoryLink.JobHeader = jobHeader;
            }

            // Unlike ManageJobAgentInventoryLinkTable, a missing inventory consignment task is
            // added with AddTask, so the inventory ends up on a task either way.
            var jobTask = jobHeader.GetJobTaskFromKey("jobTask://imports.air.inventoryConsignment");
            if(!BusinessObjectFunctions.IsBusinessObjectNull(jobTask))
                jobTask.AgentInventory = agentInventory;
            else
            {
                jobTask = jobHeader.AddTask("jobTask://imports.air.inventoryConsignment");
                jobTask.AgentInventory = agentInventory;
            }
        }

        /// <summary>
        /// Validates and then places the declaration on the customs task, with no inventory step.
        /// </summary>
        private static void ManageSafetyAndSecurityDeclarationLinkTable(JobHeader jobHeader,
                                                                        SafetyAndSecurityDeclaration declaration)
        {
            var failedValidationResults = CanLinkJobSafetyAndSecurityDeclaration(jobHeader, declaration);
            if (failedValidationResults.Any())
                return;

            SetSafetyAndSecurityDeclarationJobTask(jobHeader, declaration);
        }

        /// <summary>
        /// A declaration already attached to a job has its JobDeclaration row repointed at this
        /// job, so it moves rather than gaining a second job link; otherwise a new row is created.
        /// The customs task is set in both cases.
        /// </summary>
        private static void ManageJobDeclarationLinkTable(JobHeader jobHeader, Declaration declaration, bool recursive)
        {
            var failedValidationResults = CanLinkJobDeclaration(jobHeader, declaration);
            if (failedValidationResults.Any())
                return;
            if (BusinessObjectFunctions.IsBusinessObjectNull(declaration.JobHeader))
                JobDeclaration.Create(jobHeader, declaration);
            else
            {
                var declarationLink = declaration.JobDeclaration;
                declarationLink.JobHeader = jobHeader;
                declarationLink.Declaration = declaration;
            }

            SetDeclarationJobTask(jobHeader, declaration);

            if (!recursive)
            {
                if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.AgentInventory) &&
                    !BusinessObjectFunctions.IsBusinessObjectNull(declaration.AgentInventory))
                    ManageJobAgentInventoryLinkTable(jobHeader, declaration.AgentInventory, true);
                if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.AgentInventory) &&
                    BusinessObjectFunctions.IsBusinessObjectNull(declaration.AgentInventory))
                    ManageAgentInventoryDeclarationLinkTable(jobHeader.AgentInventory, declaration, true);
            }
        }

        /// <summary>
        /// Does nothing when a live task with the job's customs key already holds a declaration
        /// with the same DeclarationID; otherwise fills the first empty task of that key, or
        /// appends one with AddTask. Example: an air import job with one empty customs task; the
        /// first declaration fills it, a second different declaration gets a new task, and linking
        /// the first again changes nothing.
        /// </summary>
        private static void SetDeclarationJobTask(JobHeader jobHeader, Declaration declaration)
        {
            string taskKey = GetJobTaskKey(jobHeader);

            // Matches on DeclarationID, not on object identity.
            var existingTask =
                jobHeader.JobTaskStatuses.Where(aTask => aTask.JobTask.TaskKey == taskKey && !aTask.IsDeleted &&
                                                         aTask.Declaration.DeclarationID == declaration.DeclarationID).
                    DefaultIfEmpty(null).FirstOrDefault();
            if(!BusinessObjectFunctions.IsBusinessObjectNull(existingTask))
                return;

            var firstEmptyTask = FetchEmptyTask(jobHeader, taskKey);
            if(BusinessObjectFunctions.IsBusinessObjectNull(firstEmptyTask))
            {
                var newTask = jobHeader.AddTask(taskKey);
                newTask.Declaration = declaration;
            }
            else
            {
                firstEmptyTask.Declaration = declaration;
            }
        }

        /// <summary>
        /// Same fill-or-add rule as SetDeclarationJobTask, applied to the CdsDeclaration slot and
        /// compared by DeclarationID.
        /// </summary>
        private static void SetCdsDeclarationJobTask(JobHeader jobHeader, CdsDeclaration declaration)
        {
            string taskKey = GetJobTaskKey(jobHeader);

            var existingTask =
                jobHeader.JobTaskStatuses.Where(aTask => aTask.JobTask.TaskKey == taskKey && !aTask.IsDeleted &&
                                                         aTask.CdsDeclaration.DeclarationID ==
                                                         declaration.DeclarationID).DefaultIfEmpty(null).
                    FirstOrDefault();
            if (!BusinessObjectFunctions.IsBusinessObjectNull(existingTask))
                return;

            var firstEmptyTask = FetchEmptyTask(jobHeader, taskKey);
            if(BusinessObjectFunctions.IsBusinessObjectNull(firstEmptyTask))
            {
                var newTask = jobHeader.AddTask(taskKey);
                newTask.CdsDeclaration = declaration;
            }
            else
            {
                firstEmptyTask.CdsDeclaration = declaration;
            }
        }

        /// <summary>
        /// Same fill-or-add rule, applied to the safety and security slot and compared by
        /// SafetyAndSecurityDeclarationID.
        /// </summary>
        private static void SetSafetyAndSecurityDeclarationJobTask(JobHeader jobHeader,
                                                                   SafetyAndSecurityDeclaration declaration)
        {
            string taskKey = GetJobTaskKey(jobHeader);

            var existingTask =
                jobHeader.JobTaskStatuses.Where(aTask => aTask.JobTask.TaskKey == taskKey && !aTask.IsDeleted &&
                                                         aTask.SafetyAndSecurityDeclaration.SafetyAndSecurityDeclarationID ==
                                                         declaration.SafetyAndSecurityDeclarationID).
                    DefaultIfEmpty(null).
                    FirstOrDefault();

            if (!BusinessObjectFunctions.IsBusinessObjectNull(existingTask))
                return;

            var firstEmptyTask = FetchEmptyTask(jobHeader, taskKey);
            if(BusinessObjectFunctions.IsBusinessObjectNull(firstEmptyTask))
            {
                var newTask = jobHeader.AddTask(taskKey);
                newTask.SafetyAndSecurityDeclaration = declaration;
            }
            else
            {
                firstEmptyTask.SafetyAndSecurityDeclaration = declaration;
            }
        }

        /// <summary>
        /// A task counts as empty only when all five declaration slots (plain, CDS, offline import
        /// CDS, offline export CDS, safety and security) are null entities, so a task holding any
        /// kind of declaration is never filled again. Returns null when none qualify, otherwise the
        /// first in JobTaskStatuses order.
        /// </summary>
        private static JobTaskStatus FetchEmptyTask(JobHeader jobHeader, string taskKey)
        {
            var firstEmptyTask = jobHeader.JobTaskStatuses.Where(aTask => aTask.JobTask.TaskKey == taskKey && !aTask.IsDeleted
                                                                          && aTask.Declaration.IsNullEntity && aTask.CdsDeclaration.IsNullEntity
                                                                          && aTask.CdsOfflineImportDeclaration.IsNullEntity &&
                                                                          aTask.CdsOfflineExportDeclaration.IsNullEntity
                                                                          && aTask.SafetyAndSecurityDeclaration.IsNullEntity)
                .DefaultIfEmpty(null).FirstOrDefault();

            return firstEmptyTask;
        }

        /// <summary>
        /// Maps the job type to its customs action task key by comparing it with JobTypeDataRow
        /// rows from the job's own persistence manager. A type that matches none of the five
        /// checks, ocean import among them, falls back to the ocean import key.
        /// </summary>
        private static string GetJobTaskKey(JobHeader jobHeader)
        {
            string taskKey;
            if (jobHeader.JobType == JobTypeDataRow.AirExport(jobHeader.PersistenceManager))
                taskKey = "jobTask://exports.air.customsAction";
            else if (jobHeader.JobType == JobTypeDataRow.OceanExport(jobHeader.PersistenceManager))
                taskKey = "jobTask://exports.ocean.customsAction";
            else if (jobHeader.JobType == JobTypeDataRow.RoadExport(jobHeader.PersistenceManager))
                taskKey = "jobTask://exports.road.customsAction";
            else if (jobHeader.JobType == JobTypeDataRow.AirImport(jobHeader.PersistenceManager))
                taskKey = "jobTask://imports.air.customsAction";
            else if (jobHeader.JobType == JobTypeDataRow.RoadImport(jobHeader.PersistenceManager))
                taskKey = "jobTask://imports.road.customsAction";
            else
                taskKey = "jobTask://imports.ocean.customsAction";

            return taskKey;
        }

        #endregion

        #region Validation

        /// <summary>
        /// Delegate for verifying if JobAgentInventory can be linked
        /// </summary>
        /// <param name="jobHeader"></param>
        /// <param name="agentInventory"></param>
        /// <returns></returns>
        public static IEnumerable<IFailedValidationResult> CanLinkJobAgentInventory(JobHeader jobHeader, AgentInventory agentInventory)
        {
            // The Manage methods treat any element in this sequence as a failure and stop before
            // linking.
            return ValidationManager.CanLinkJobAgentInventory(jobHeader, agentInventory);
        }


        /// <summary>
        /// Delegate for verifying if JobDeclaration can be linked
        /// </summary>
        /// <param name="jobHeader"></param>
        /// <param name="declaration"></param>
        /// <returns></returns>
        public static IEnumerable<IFailedValidationResult> CanLinkJobDeclaration(JobHeader jobHeader, Declaration declaration)
        {
            // Checked by ManageJobDeclarationLinkTable before any row or task is touched.
            return ValidationManager.CanLinkJobDeclaration(jobHeader, declaration);
        }

        /// <summary>
        /// Delegate for verifying if JobCdsDeclaration can be linked
        /// </summary>
        /// <param name="jobHeader"></param>
        /// <param name="declaration"></param>
        /// <returns></returns>
        public static IEnumerable<IFailedValidationResult> CanLinkJobCdsDeclaration(JobHeader jobHeader,
                                                                                    CdsDeclaration declaration)
        {
            // Checked by both CDS Manage methods before the customs task is set.
            return ValidationManager.CanLinkJobCdsDeclaration(jobHeader, declaration);
        }

        /// <summary>
        /// Delegate for verifying if JobSafetyAndSecurityDeclaration can be linked
        /// </summary>
        /// <param name="jobHeader"></param>
        /// <param name="declaration"></param>
        /// <returns></returns>
        public static IEnumerable<IFailedValidationResult> CanLinkJobSafetyAndSecurityDeclaration(JobHeader jobHeader,
                                                                                                   SafetyAndSecurityDeclaration
                                                                                                       declaration)
        {
            // Checked by ManageSafetyAndSecurityDeclarationLinkTable before the customs task is
            // set.
            return ValidationManager.CanLinkJobSafetyAndSecurityDeclaration(jobHeader, declaration);
        }

        /// <summary>
        /// Delegate for verifying if AgentInventoryDeclaration can be linked
        /// </summary>
        /// <param name="agentInventory"></param>
        /// <param name="declaration"></param>
        /// <returns></returns>
        public static IEnumerable<IFailedValidationResult> CanLinkAgentInventoryDeclaration(AgentInventory agentInventory, Declaration declaration)
        {
            // Checked by ManageAgentInventoryDeclarationLinkTable before any link row is reused or
            // created.
            return ValidationManager.CanLinkAgentInventoryDeclaration(agentInventory, declaration);
        }

        #endregion
        #endregion


        #region Extensions

        /// <summary>
        /// Returns the inventory of the declaration's first live AgentInventoryDeclaration row, or
        /// the persistence manager's null AgentInventory entity when there is none, so callers get
        /// an object rather than null.
        /// </summary>
        internal static AgentInventory GetAgentInventory(Declaration declaration)
        {
            var agentInventory =
                declaration.AgentInventoryDeclarations.Where(link => !link.IsDeleted).Select(link => link.AgentInventory).
                    DefaultIfEmpty(null).FirstOrDefault();
            return BusinessObjectFunctions.IsBusinessObjectNull(agentInventory) ? declaration.PersistenceManager.GetNullEntity<AgentInventory>() : agentInventory;
        }

        /// <summary>
        /// Takes the inventory of the first AgentInventoryCdsDeclarations row, with no IsDeleted
        /// filter; no inventory becomes the null entity.
        /// </summary>
        internal static AgentInventory GetAgentInventory(CdsDeclaration cdsDeclaration)
        {
            var agentInventory = cdsDeclaration.AgentInventoryCdsDeclarations.Select(link => link.AgentInventory)
                        .DefaultIfEmpty(null).FirstOrDefault();

            return BusinessObjectFunctions.IsBusinessObjectNull(agentInventory) ? cdsDeclaration.PersistenceManager.GetNullEntity<AgentInventory>() : agentInventory;
        }

        /// <summary>
        /// Reverse of GetAgentInventory(Declaration): the declaration of the first live link, else
        /// the null Declaration entity.
        /// </summary>
        internal static Declaration GetDeclaration(AgentInventory agentInventory)
        {
            var declaration =
                agentInventory.AgentInventoryDeclarations.Where(link => !link.IsDeleted).Select(link => link.Declaration).
                    DefaultIfEmpty(null).FirstOrDefault();
            return BusinessObjectFunctions.IsBusinessObjectNull(declaration) ? agentInventory.PersistenceManager.GetNullEntity<Declaration>() : declaration;
        }

        /// <summary>
        /// The CDS declaration of the first AgentInventoryCdsDeclarations row, else the null
        /// CdsDeclaration entity.
        /// </summary>
        internal static CdsDeclaration GetCdsDeclaration(AgentInventory agentInventory)
        {
            var cdsDeclaration = agentInventory.AgentInventoryCdsDeclarations.Select(link => link.CdsDeclaration)
                        .DefaultIfEmpty(null).FirstOrDefault();
            return BusinessObjectFunctions.IsBusinessObjectNull(cdsDeclaration) ? agentInventory.PersistenceManager.GetNullEntity<CdsDeclaration>() : cdsDeclaration;
        }

        #endregion
    }

}
