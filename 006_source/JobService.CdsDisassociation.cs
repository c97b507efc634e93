/*
 * Collects declaration details linked to a job and sends disassociation messages for them. CDS
 * declarations (regular and offline export) and Cheif declarations are read separately, and each
 * is turned into a DeclarationInformationArgs holding the UCR, part number and reference. On the
 * CDS path, two identifier lists are fetched, then two helpers append to one shared list, each
 * making a single CDS declaration service call with an IN query. SendDisassociationMessages sends
 * one request per collected entry. Two setting checks read a date-valued lookup and report enabled
 * only once the local time is past that date.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.Dto.Export;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.JobService
{
    public partial class JobService : IJobService
    {
        /// <summary>
        /// Regular CDS entries come first in the result, then offline export entries, because both
        /// helpers append to the same list in that order. Both linking-service calls are made even
        /// when the first returns nothing.
        /// </summary>
        private IEnumerable<DeclarationInformationArgs> GetCdsDeclarationsLinkedToJob(IEntityIdentifier jobIdentifier)
        {
            Logger.Debug(x =>
                x.Message("Invoking EntityLinkingService to get CDS declarations linked to job for JobHeaderID: [{0}]",
                    jobIdentifier.Id));
            var associatedCdsDeclarationIdentifiers =
                EntityLinkingServiceClient.GetCdsDeclarationsLinkedToJob(jobIdentifier);

            Logger.Debug(x =>
                x.Message(
                    "Invoking EntityLinkingService to get CDS offline export declarations linked to job for JobHeaderID: [{0}]",
                    jobIdentifier.Id));
            var associatedCdsOfflineExportDeclarationIdentifiers =
                EntityLinkingServiceClient.GetOfflineCdsExportDeclarationsLinkedToJob(jobIdentifier);

            // The logged count covers only the regular CDS identifiers, not the offline export
            // ones.
            Logger.Debug(x =>
                x.Message("Job with ID: [{0}] has {1} CDS declarations associated", jobIdentifier.Id,
                    associatedCdsDeclarationIdentifiers.Count));

            var declarationInformation = new List<DeclarationInformationArgs>();

            ProcessCdsExportDeclarations(jobIdentifier, associatedCdsDeclarationIdentifiers, declarationInformation);

            ProcessCdsOfflineExportDeclarations(jobIdentifier, associatedCdsOfflineExportDeclarationIdentifiers,
                declarationInformation);

            return declarationInformation;
        }

        /// <summary>
        /// Adds to the caller's list instead of returning one. The identifier list must be
        /// non-null, since Any() is called on it directly.
        /// </summary>
        private void ProcessCdsOfflineExportDeclarations(IEntityIdentifier jobIdentifier,
            IList<IEntityIdentifier> associatedCdsOfflineExportDeclarationIdentifiers,
            List<DeclarationInformationArgs> declarationInformation)
        {
            if (associatedCdsOfflineExportDeclarationIdentifiers.Any())
            {
                var cdsDeclarationServiceClient =
                    m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
                // The join separator closes one quote and opens the next, and the outer literal
                // supplies the first and last quotes. For example, identifiers A and B give
                // CdsOfflineExportDeclarationID IN ('A', 'B').
                var associatedOfflineCdsDeclarationsInformation =
                    cdsDeclarationServiceClient.GetCdsOfflineExportDeclarationInformation(
                        new SequoiaQuery(
                            $"CdsOfflineExportDeclarationID IN ('{string.Join("', '", associatedCdsOfflineExportDeclarationIdentifiers.Select(x => x.Id))}')"));

                // Offline entries carry neither a reference number nor a part number, so only the
                // UCR reaches a later disassociation message.
                declarationInformation.AddRange(
                    associatedOfflineCdsDeclarationsInformation.Select(
                        cdsDeclarationInformation =>
                            new DeclarationInformationArgs
                            {
                                DeclarationUcr = cdsDeclarationInformation.DeclarationUcr,
                                DeclarationUcrPtNo = null,
                                ReferenceNumber = null
                            }));

                // Returning here means the debug message below is logged only when no identifiers
                // were linked.
                return;
            }

            Logger.Debug(x =>
                x.Message(
                    "No CDS offline export declarations found linked with JobID: [{0}]",
                    jobIdentifier.Id));
        }

        /// <summary>
        /// Follows the same shape as the offline helper but uses a different service method, a
        /// different ID column and an extra filter, so the two cannot simply be merged.
        /// </summary>
        private void ProcessCdsExportDeclarations(IEntityIdentifier jobIdentifier,
            IList<IEntityIdentifier> associatedCdsDeclarationIdentifiers,
            List<DeclarationInformationArgs> declarationInformation)
        {
            if (associatedCdsDeclarationIdentifiers.Any())
            {
                var cdsDeclarationServiceClient =
                    m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
                // The second condition drops rows whose InternalDeclarationTypeID equals one fixed
                // value, so such declarations never enter the list even when they are linked to
                // the job.
                var associatedCdsDeclarationsInformation =
                    cdsDeclarationServiceClient.GetCdsDeclarationInformation(
                        new SequoiaQuery(
                            $"DeclarationID IN ('{string.Join("', '", associatedCdsDeclarationIdentifiers.Select(x => x.Id))}') AND " +
                            $"[InternalDeclarationTypeID] <> '{"8D8FB9F9-A93C-409B-ACFB-B334860468AF"}'"));

                // For regular CDS entries the reference number comes from LocalReferenceNumber,
                // while the part number stays null.
                declarationInformation.AddRange(
                    associatedCdsDeclarationsInformation.Select(
                        cdsDeclarationInformation => new DeclarationInformationArgs
                        {
                            DeclarationUcr = cdsDeclarationInformation.DeclarationUcr,
                            DeclarationUcrPtNo = null,
                            ReferenceNumber = cdsDeclarationInformation.LocalReferenceNumber
                        }));

                return;
            }

            Logger.Debug(x =>
                x.Message("No CDS declarations found linked with JobID: [{0}]",
                    jobIdentifier.Id));
        }

        /// <summary>
        /// A missing lookup or a null value is treated like an empty value: a warning is logged and
        /// false is returned.
        /// </summary>
        private bool IsCdsExportsInventoryLinkingEnabled()
        {
            var exportsInventoryLinkingEnabledLookup = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'EnableCdsExportsInventoryLinking'");

            var exportsInventoryLinkingLookupValue = exportsInventoryLinkingEnabledLookup?.Value;
            if (string.IsNullOrEmpty(exportsInventoryLinkingLookupValue))
            {
                Logger.Warn(x =>
                    x.Message(
                        "Unable to determine value of EnableCdsExportsInventoryLinking. Processing request via the Export Message Processing Service. This should be investigated"));
                return false;
            }

            try
            {
                // DateTime.Parse uses the current culture and throws on text it cannot read; the
                // catch logs the error and execution falls through to return false. Compare must
                // be strictly greater than zero, so at the exact configured instant the feature
                // still counts as disabled.
                var enableCdsExportsInventoryLinkingDateTime = DateTime.Parse(exportsInventoryLinkingLookupValue);
                if (DateTime.Compare(DateTime.Now, enableCdsExportsInventoryLinkingDateTime) > 0)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unable to parse EnableCdsExportsInventoryLinking value.")
                    .Exception(e));
            }

            return false;
        }

        /// <summary>
        /// Sends one request per entry, with no batching. A null UCR or part number stays null
        /// through the ?. operator. There is no catch, so an exception from the client stops the
        /// remaining entries from being sent.
        /// </summary>
        private void SendDisassociationMessages(List<DeclarationInformationArgs> declarationInformationArgs)
        {
            foreach (var declInfoArgs in declarationInformationArgs)
            {
                ExportMessageProcessingServiceClient.SendDisassociation(new SendDisassociationRequest
                {
                    DisassociationInformation = new ExportAssociationDto
                    {
                        DeclarationUcr = declInfoArgs.DeclarationUcr?.Trim(),
                        DeclarationUcrPart = declInfoArgs.DeclarationUcrPtNo?.Trim()
                    }
                });
            }
        }

        /// <summary>
        /// Unlike the CDS path, this loads each declaration with its own service call, so the
        /// number of calls grows with the number of linked identifiers.
        /// </summary>
        private List<DeclarationInformationArgs> GetCheifDeclarationsLinkedToJob(IEntityIdentifier jobIdentifier)
        {
            Logger.Debug(x =>
                x.Message("Invoking EntityLinkingService to get declarations linked to job for JobHeaderID: [{0}]",
                    jobIdentifier.Id));
            var associatedChiefDeclarationIdentifiers =
                EntityLinkingServiceClient.GetDeclarationsLinkedToJob(jobIdentifier);

            Logger.Debug(x =>
                x.Message("Job with ID: [{0}] has {1} declarations associated", jobIdentifier.Id,
                    associatedChiefDeclarationIdentifiers.Count));

            // Returns a fresh empty list before any declaration service client is created.
            if (!associatedChiefDeclarationIdentifiers.Any())
            {
                return new List<DeclarationInformationArgs>();
            }

            var declarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>();
            var declarationInformationArgs = new List<DeclarationInformationArgs>();

            foreach (var declarationIdentifier in associatedChiefDeclarationIdentifiers)
            {
                IGbDeclaration declaration = declarationServiceClient.GetGbDeclarationById(declarationIdentifier);

                // Declarations whose type ID matches this fixed value are skipped and add nothing
                // to the result.
                if (declaration.DeclarationType.Id == Guid.Parse("2C7ADB22-71FB-4047-8346-9BB600E64819"))
                {
                    Logger.Debug(x => x.Message("Declaration type ESD should not be considered for sending association messages"));
                    continue;
                }

                // Cheif entries fill all three fields: the UCR, the UCR part number and
                // TraderReference as the reference.
                declarationInformationArgs.Add(new DeclarationInformationArgs
                {
                    DeclarationUcr = declaration.DeclarationUcr,
                    DeclarationUcrPtNo = declaration.DeclarationUcrPartNumber,
                    ReferenceNumber = declaration.TraderReference
                });
            }

            return declarationInformationArgs;
        }

        /// <summary>
        /// Uses the same date-gate logic as IsCdsExportsInventoryLinkingEnabled but reads the
        /// EnablePhase1ILEMessaging key.
        /// </summary>
        private bool IsPhase1IleMessagingEnabled()
        {
            var phase1IleMessagingEnabledLookup = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'EnablePhase1ILEMessaging'");

            var phase1IleMessagingLookupValue = phase1IleMessagingEnabledLookup?.Value;
            if (string.IsNullOrEmpty(phase1IleMessagingLookupValue))
            {
                Logger.Warn(x =>
                    x.Message(
                        "Unable to determine value of EnablePhase1ILEMessaging. Processing request via the Orchestration engine. This should be investigated"));
                return false;
            }

            try
            {
                var enablePhase1IleMessagingDateTime = DateTime.Parse(phase1IleMessagingLookupValue);
                // The comparison is strict here too: DateTime.Now must be later than the parsed
                // value for the result to be true.
                if (DateTime.Compare(DateTime.Now, enablePhase1IleMessagingDateTime) > 0)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unable to parse EnablePhase1ILEMessaging value.").Exception(e));
            }

            return false;
        }

    }
}
