/*
 * Provides three private helpers that link an ICS declaration to CDS declarations, to a job, or to
 * a consolidation by calling the matching client service. Each helper logs a debug line before the
 * call and then applies the same exception pattern. Technical faults are rethrown without logging.
 * Business-logic faults are logged as warnings naming both sides and then rethrown. Any other
 * exception is logged as an error with the ICS id and rethrown. The caller therefore receives the
 * original exception in every failure case.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Exceptions;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.ServiceContracts;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.IcsDeclarationService
{
    public partial class IcsDeclarationService : IIcsDeclarationService
    {
        /// <summary>
        /// The debug line joins every CDS id with commas, so associatedCdsDeclarationIdentifiers
        /// must be non-null. An empty list logs an empty id list and still calls the service.
        /// </summary>
        private void LinkIcsDeclarationToCdsDeclarations(IEntityIdentifier icsDeclarationIdentifier, List<IEntityIdentifier> associatedCdsDeclarationIdentifiers)
        {
            Logger.Debug(x => x.Message("Invoking EntityLinkingService to Link ICS Declaration: [{0}] to CDS declarations: [{1}]",
                               icsDeclarationIdentifier.Id, string.Join(",", associatedCdsDeclarationIdentifiers.Select(id => id.Id))));

            try
            {
                EntityLinkingService.LinkIcsDeclarationToCdsDeclarations(icsDeclarationIdentifier, associatedCdsDeclarationIdentifiers);
            }
            catch (TechnicalServiceFaultException)
            {
                // Technical faults pass straight through; no logging happens here.
                throw;
            }
            catch (BusinessLogicFaultException)
            {
                // The warning text is two formatted fragments joined together, for example "ICS
                // Declaration: [a] to CDS Declarations: [b,c]".
                Logger.Warn(x => x.Message("A business exception occurred when attempting to link [{0}]",
                                   string.Concat(string.Format("ICS Declaration: [{0}] ", icsDeclarationIdentifier.Id), string.Format("to CDS Declarations: [{0}]", string.Join(",", associatedCdsDeclarationIdentifiers.Select(id => id.Id))))));
                throw;
            }
            catch (System.Exception ex)
            {
                // This catch-all has to stay after the two specific fault catches, because C# does
                // not allow a general catch before more specific ones.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to link ICS Declaration: [{0}] ", icsDeclarationIdentifier.Id)
                                   .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// The link goes through JobService, and the job identifier is passed before the
        /// declaration identifier.
        /// </summary>
        private void LinkIcsDeclarationToJob(IEntityIdentifier jobIdentifier, IEntityIdentifier icsDeclarationIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking EntityLinkingService to Link ICS Declaration: [{0}] to Job: [{1}]", icsDeclarationIdentifier.Id, jobIdentifier.Id));

            try
            {
                JobService.LinkIcsDeclarationToJob(jobIdentifier, icsDeclarationIdentifier);
            }
            catch (TechnicalServiceFaultException)
            {
                throw;
            }
            catch (BusinessLogicFaultException)
            {
                Logger.Warn(x => x.Message("A business exception occurred when attempting to link [{0}]",
                                   string.Concat(string.Format("ICS Declaration: [{0}] ", icsDeclarationIdentifier.Id), string.Format("to Job: [{0}]", jobIdentifier.Id))));
                throw;
            }
            catch (System.Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to link ICS Declaration: [{0}] ", icsDeclarationIdentifier.Id)
                                   .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// The link goes through ConsolidationService, and the consolidation identifier is passed
        /// first.
        /// </summary>
        private void LinkDeclarationToConsolidation(IEntityIdentifier consolidationIdentifier, IEntityIdentifier icsDeclarationIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking EntityLinkingService to Link ICS Declaration: [{0}] to Consolidation: [{1}]",
                                                 icsDeclarationIdentifier.Id, consolidationIdentifier.Id));

            try
            {
                ConsolidationService.LinkIcsDeclarationToConsolidation(consolidationIdentifier, icsDeclarationIdentifier);
            }
            catch (TechnicalServiceFaultException)
            {
                throw;
            }
            catch (BusinessLogicFaultException)
            {
                Logger.Warn(x => x.Message("A business exception occurred when attempting to link [{0}]",
                                  string.Concat(string.Format("ICS Declaration: [{0}] ", icsDeclarationIdentifier.Id), string.Format("to Consolidation: [{0}]", consolidationIdentifier.Id))));
                throw;
            }
            catch (System.Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to link ICS Declaration: [{0}] ", icsDeclarationIdentifier.Id)
                                   .Exception(ex));
                throw;
            }
        }
    }
}
