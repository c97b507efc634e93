/*
 * Declares plain data holders used by the CDS service client. One holds the reports for a final
 * supplementary declaration plus a waiting flag. Another holds the outcome of saving a
 * declaration, and a third the outcome of saving a template.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;

namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    //A structure used to return overall information used when generating a final supplementary report
    public class FinalSupplementaryReportInformation
    {
        /// <summary>
        /// One entry per final supplementary declaration report; nothing here initialises it, so it
        /// is null until set.
        /// </summary>
        public IList<FinalSupplementaryDeclarationReport> FinalSupplementaryDeclarationReport { get; set; }
        
        public bool WaitingForHeliosToNotifyReportReady { get; set; }
    }
    
    /// <summary>
    /// a structure used to contain the outcome of persisting a declaration
    /// </summary>
    public class CdsSaveDeclarationResultInformation
    {
        /// <summary>
        /// Identifies the saved declaration; the fields below record its row version, status
        /// lookup, creator, creation time and status time.
        /// </summary>
        public IEntityIdentifier CdsDeclarationIdentifier { get; set; }
        public int RowVersion { get; set; }
        public ICdsDeclarationStatusLookup DeclarationStatus { get; set; }
        public DateTime CreatedOn{ get; set; }
        public Guid CreatedBy{ get; set; }
        public DateTime StatusDateTime { get; set; }
    }

    /// <summary>
    /// Holds the identifier and row version of a saved declaration template.
    /// </summary>
    public class SaveCdsDeclarationTemplateResult
    {
        public IEntityIdentifier TemplateIdentifier { get; set; }
        public int RowVersion { get; set; }
    }
}
