/*
 * Decides which role type keys a user must hold to create a job from the object a command passes
 * in. BeforeAuthorisationCheck admits only agent inventories, declarations (plain or CDS), offline
 * entry list items, job headers and safety and security local details. GetRoleTypesToAuthorise
 * then turns the admitted object into an array of two-letter keys. For a job header it asks
 * GetActionUri to resolve a single key from the header's job type.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AuthorisationProviders;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Client.Job.AuthorisationProviders
{
    internal class CreateJobAuthorisationProvider : CheckMultipleRoleAuthorsationProvider
    {
        public CreateJobAuthorisationProvider(string actionKey)
            : base(actionKey)
        {
        }

        /// <summary>
        /// Any other type gives false, and so does null, because an is test on null is always
        /// false.
        /// </summary>
        protected override bool BeforeAuthorisationCheck(object commandParameter)
        {
            if (commandParameter is AgentInventory ||
                commandParameter is Declaration ||
                commandParameter is ICdsDeclaration ||
                commandParameter is IOfflineEntryListItem ||
                commandParameter is JobHeader ||
                commandParameter is SafetyAndSecurityDeclarationLocalDetail)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Declarations accept all four import and export keys, offline entries only the export
        /// pair, and safety and security details only the import pair. An unlisted type yields
        /// null.
        /// </summary>
        protected override string[] GetRoleTypesToAuthorise(object parameter)
        {
            if (parameter is AgentInventory)
            {
                return new[] { "IA" };
            }

            if (parameter is Declaration || parameter is ICdsDeclaration)
            {
                return new[]
                           {
                               "IA",
                               "IO",
                               "EA",
                               "EO"
                           };
            }

            if (parameter is IOfflineEntryListItem)
            {
                return new[]
                    {
                        "EA",
                        "EO"
                    };
            }

            if (parameter is SafetyAndSecurityDeclarationLocalDetail)
            {
                return new[]
                    {
                        "IA",
                        "IO",
                    };
            }

            if (parameter is JobHeader)
            {
                return new[] { GetActionUri((parameter as JobHeader).JobType) };
            }

            return null;
        }

        /// <summary>
        /// Compares the job type with reference rows fetched through the job type's own persistence
        /// manager. Air import gives IA, ocean or road import gives IO, air export gives EA, and
        /// every other job type falls through to EO.
        /// </summary>
        private string GetActionUri(JobType jobType)
        {
            if (jobType == JobTypeDataRow.AirImport(jobType.PersistenceManager))
            {
                return "IA";
            }

            if (jobType == JobTypeDataRow.OceanImport(jobType.PersistenceManager))
            {
                return "IO";
            }
            if (jobType == JobTypeDataRow.OceanImport(jobType.PersistenceManager) || jobType == JobTypeDataRow.RoadImport(jobType.PersistenceManager))
            {
                return "IO";
            }
            if (jobType == JobTypeDataRow.AirExport(jobType.PersistenceManager))
            {
                return "EA";
            }

            return "EO";
        }
    }
}
