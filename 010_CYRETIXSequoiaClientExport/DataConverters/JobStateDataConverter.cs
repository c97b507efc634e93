/*
 * Produces the caption shown for a JobHeader's finalisation state in a grid column. The job works
 * out its own JobHeaderFinalisationStatus, and each status maps to a resource caption. Only
 * DeclarationStatusProhibits needs more work. For that status the converter finds the job's first
 * task status by DisplayOrder that carries a declaration, and fills the caption with that
 * declaration's status. CDS declarations get their status from the injected entity lookup service;
 * other declarations supply it themselves. When no usable status is found, that case shows an
 * empty string.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using DevExpress.Data;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.Client.Export.DataConverters
{
    public class JobStateDataConverter : IGridDataConverter
    {
        /// <summary>
        /// Compared with a CDS declaration's InternalDeclarationTypeID. A CDS declaration of this
        /// type is not used for the status, and the search moves on to the task status's other
        /// declaration.
        /// </summary>
        private static readonly Guid CancelDeclarationTypeId = Guid.Parse("8D8FB9F9-A93C-409B-ACFB-B334860468AF");

        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        public JobStateDataConverter(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        public object Convert(object rowData)
        {
            var jobHeader = rowData as JobHeader;
            if (jobHeader == null)
            { 
                return string.Empty;
            }

            return DetermineFinalisationStatus(jobHeader);
        }

        private string DetermineFinalisationStatus(JobHeader jobHeader)
        {
            JobHeaderFinalisationStatus finalisationStatus = jobHeader.DetermineFinalisationStatus();

            switch (finalisationStatus)
            {
                case JobHeaderFinalisationStatus.Ok:
                    return Resources.JobFinalisationStatusOkCaption;
                case JobHeaderFinalisationStatus.NotDeclared:
                    return Resources.JobFinalisationStatusNotDeclaredCaption;
                case JobHeaderFinalisationStatus.DeclarationStatusProhibits:

                    // First try and get the declaration that we ran into the problem with
                    string statusFromFirstDeclaration = GetDeclarationStatusFromFirstDeclarationWhenDeclarationIsNotAnEsd(jobHeader);
                    if (!string.IsNullOrEmpty(statusFromFirstDeclaration))
                    {
                        // The resource caption is used as a format string, with the declaration
                        // status as its only argument.
                        return string.Format(Resources.JobFinalisationStatusDeclarationProhibitsCaption, statusFromFirstDeclaration);
                    }
                    
                    // No status text means no caption at all, rather than the caption with a blank
                    // status.
                    return string.Empty;
                case JobHeaderFinalisationStatus.DepOk:
                    return Resources.JobFinalisationStatusDepOkCaption;
                case JobHeaderFinalisationStatus.DepStatusProhibits:
                    return Resources.JobFinalisationStatusDepStatusProhibitsCaption;
                case JobHeaderFinalisationStatus.GoodsNotArrived:
                    return Resources.JobFinalisationGoodsNotArrivedCaption;
                // Any status not listed here shows the Ok caption.
                default:
                    return Resources.JobFinalisationStatusOkCaption;
            }
        }

        private string GetDeclarationStatusFromFirstDeclarationWhenDeclarationIsNotAnEsd(JobHeader jobHeader)
        {
            // Get the chief declaration - however JobTaskStatus entries that don't have a declaration connected 
            // need to be ignored
            var chiefJobTaskStatus = jobHeader.JobTaskStatuses
                .Where((x) => !BusinessObjectFunctions.IsBusinessObjectNull(x.CdsDeclaration) ||
                              !BusinessObjectFunctions.IsBusinessObjectNull(x.Declaration) ||
                              !BusinessObjectFunctions.IsBusinessObjectNull(x.CdsOfflineExportDeclaration))
                .OrderBy((y) => y.DisplayOrder)
                .FirstOrDefault();

            // If it's a CDS, get the CDS status from the Lookup
            if (!BusinessObjectFunctions.IsBusinessObjectNull(chiefJobTaskStatus?.CdsOfflineExportDeclaration))
            {
                // A CDS offline export declaration takes priority over the other two declaration
                // kinds on the same task status; its lookup description is returned without
                // sanitising.
                return GetCdsOleDeclarationStatus(chiefJobTaskStatus?.CdsOfflineExportDeclaration);
            }

            else if (!BusinessObjectFunctions.IsBusinessObjectNull(chiefJobTaskStatus?.CdsDeclaration) && chiefJobTaskStatus?.CdsDeclaration.InternalDeclarationTypeID != CancelDeclarationTypeId)
            {
                // This branch is reached only when there is no CDS offline export declaration, and
                // the status text is sanitised before use.
                return GetCdsDeclarationStatus(chiefJobTaskStatus?.CdsDeclaration);
            }           

            // Otherwise determine the status from the chief declaration if not an ESD
            else if (!BusinessObjectFunctions.IsBusinessObjectNull(chiefJobTaskStatus?.Declaration))
            {
                // When the task status's declaration is an ESD, no status is produced, so the
                // method ends with null.
                if (chiefJobTaskStatus?.Declaration.DeclarationType != DeclarationTypeDataRow.ESD(jobHeader.PersistenceManager))
                {
                    // The description is taken from the job's first non-ESD declaration found by
                    // GetChiefDeclarationStatus, which searches jobHeader.Declarations again
                    // rather than reading the task status's Declaration.
                    return GetChiefDeclarationStatus(jobHeader).DeclarationStatus.Description;
                }
            }

            // The caller treats null as "no status" and shows an empty caption.
            return null;
        }

        /// <summary>
        /// Gets the CDS Declaration (OLE) status description from the entity lookup.
        /// </summary>
        /// <param name="cdsOfflineExportDeclaration">The cds declaration.</param>
        private string GetCdsOleDeclarationStatus(CdsOfflineExportDeclaration cdsOfflineExportDeclaration)
        {
            // GetSingleLookup receives a filter template and the DeclarationStatusID to place in
            // it.
            ICdsDeclarationStatusLookup cdsDeclarationStatusLookup =
                m_SequoiaEntityLookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(
                    "Id = '{0}'", cdsOfflineExportDeclaration.DeclarationStatusID);

            return cdsDeclarationStatusLookup.Description;
        }

        /// <summary>
        /// Gets the CDS Declaration status description from the entity lookup.
        /// </summary>
        /// <param name="cdsDeclaration">The cds declaration.</param>
        private string GetCdsDeclarationStatus(CdsDeclaration cdsDeclaration)
        {
            ICdsDeclarationStatusLookup cdsDeclarationStatusLookup =
                m_SequoiaEntityLookupService.GetSingleLookup<ICdsDeclarationStatusLookup>(
                    "Id = '{0}'", cdsDeclaration.DeclarationStatusID);

            // Unlike the OLE path, this description goes through SanitizeStatus before it is
            // shown.
            return SanitizeStatus(cdsDeclarationStatusLookup);
        }

        /// <summary>
        /// Sanitizes the status - removing the 'declaration' text (i.e. PORT NOT ARRIVED DECLARATION).
        /// </summary>
        /// <param name="cdsDeclarationStatusLookup">The cds declaration status lookup.</param>
        private static string SanitizeStatus(ICdsDeclarationStatusLookup cdsDeclarationStatusLookup)
        {
            if (string.IsNullOrEmpty(cdsDeclarationStatusLookup.Description))
            {
                return string.Empty;
            }

            // Example: "  PORT NOT ARRIVED DECLARATION" trims to "PORT NOT ARRIVED DECLARATION".
            // The word is found at index 17 regardless of case, removing its 11 characters leaves
            // "PORT NOT ARRIVED ", and the final Trim gives "PORT NOT ARRIVED".
            string status = cdsDeclarationStatusLookup.Description.TrimStart();
            int indexOfDeclarationText = status.IndexOf("declaration", System.StringComparison.OrdinalIgnoreCase);
            // Only the first occurrence is removed. Text without the word comes back with leading
            // whitespace trimmed but trailing whitespace kept.
            if (indexOfDeclarationText >= 0)
            {
                status = status.Remove(indexOfDeclarationText, "declaration".Length).Trim();
            }

            return status;
        }

        private static Declaration GetChiefDeclarationStatus(JobHeader jobHeader)
        {
            // ESD declarations are skipped and the first remaining one in collection order is
            // returned, or null if there is none.
            return jobHeader.Declarations
                .Where((jobDeclaration) => jobDeclaration.DeclarationType != DeclarationTypeDataRow.ESD(jobHeader.PersistenceManager))
                .FirstOrDefault();
        }
    }
}
