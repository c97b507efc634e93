/*
 * Finds the declaration linked to a job that should supply supplementary export information, and
 * maps it to a SupplementaryExportDeclarationInformationDto. CDS declarations are tried first.
 * Each linked CDS id is loaded through the data provider and converted to a domain object. The
 * first one with one of two internal type ids and a movement reference number is used. If no CDS
 * declaration matches, the CHIEF declaration ids linked to the job are fetched, and all their
 * headers are requested in one call. The first header with one of three type ids and an acceptance
 * response is mapped. Null means nothing matched; the class keeps no state beyond its injected,
 * readonly collaborators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.CdsDeclarationService.Impl
{
    public class GetSupplementaryExportDeclarationInformationImpl
    {
        /// <summary>
        /// Static, so every instance shares one logger created for the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ICdsDeclarationDataProvider m_DataProvider;
        private readonly IDeclarationServiceClient m_DeclarationServiceClient;
        private readonly IEntityLinkingServiceClient m_EntityLinkingServiceClient;

        /// <summary>
        /// Stores the collaborators without checking them, so a null dependency only fails when a
        /// method first uses it.
        /// </summary>
        public GetSupplementaryExportDeclarationInformationImpl(IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityLookupService lookupService, ICdsDeclarationDataProvider dataProvider,
            IDeclarationServiceClient declarationServiceClient, IEntityLinkingServiceClient entityLinkingServiceClient)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_DataProvider = dataProvider;
            m_DeclarationServiceClient = declarationServiceClient;
            m_EntityLinkingServiceClient = entityLinkingServiceClient;
        }

        /// <summary>
        /// Returns the CDS result when there is one, otherwise the CHIEF result, and null when
        /// neither search finds a match.
        /// </summary>
        public SupplementaryExportDeclarationInformationDto GetDeclarationInformationDto(IEntityIdentifier jobIdentifier)
        {
            Logger.Debug(x=>x.Message("Invoking Entity Linking Service to GetCdsDeclarationsLinkedToJob for Job Header ID: [{0}]", jobIdentifier.Id));
            var cdsLinkedDeclarations = m_EntityLinkingServiceClient.GetCdsDeclarationsLinkedToJob(jobIdentifier);
            Logger.Debug(x=>x.Message("Found {0} CDS declarations linked to job matching ID: [{1}]", cdsLinkedDeclarations.Count, jobIdentifier.Id));
            // A non-null CDS result ends the search, so the CHIEF linking lookup is only made when
            // no CDS declaration qualifies.
            var result = ProcessCdsDeclarations(cdsLinkedDeclarations);
            if (result != null)
            {
                return result;
            }
            Logger.Debug(x => x.Message("Found {0} CHIEF declarations linked to job matching ID: [{1}]", cdsLinkedDeclarations.Count, jobIdentifier.Id));
            var linkedDeclarations = m_EntityLinkingServiceClient.GetDeclarationsLinkedToJob(jobIdentifier);
            return ProcessChiefDeclarations(linkedDeclarations);
        }

        /// <summary>
        /// Returns null for a null id list; otherwise it returns the first qualifying header in the
        /// order the declaration service returns them.
        /// </summary>
        private SupplementaryExportDeclarationInformationDto ProcessChiefDeclarations(IList<IEntityIdentifier> linkedDeclarations)
        {
            if (linkedDeclarations == null)
            {
                return null;
            }
            
            Logger.Debug(x=> x.Message("Invoking DeclarationServiceClient GetDeclarationHeaderInformation"));
            // All linked ids go in one request rather than one call per declaration.
            var chiedDeclarations = m_DeclarationServiceClient
                .GetDeclarationHeaderInformation(new GetDeclarationHeaderInformationRequest{DeclarationIds = linkedDeclarations.Select(x=>x.Id).ToList()})
                .DeclarationHeaders;
            Logger.Debug(x=>x.Message("Found {0} CHIEF declarations", chiedDeclarations.Count));

            foreach (var declarationHeaderDto in chiedDeclarations)
            {
                // Headers are skipped unless their type id is one of the three listed values;
                // MapDeclarationInformationForChiefDeclaration and SetIsSimplified rely on this
                // same set.
                if ((declarationHeaderDto.DeclarationTypeId != Guid.Parse("6C7DD76A-A980-46E3-B2C6-9BB600E4E923")) &&
                    (declarationHeaderDto.DeclarationTypeId != Guid.Parse("570D8645-2C09-4A02-9B03-9BB600E4FC72")) &&
                    (declarationHeaderDto.DeclarationTypeId != Guid.Parse("37E8814D-B9C0-4A89-BFD2-9BB600E51AAC")))
                {
                    continue;
                }
                Logger.Debug(x=>x.Message("Declaration with DUCR [{0}] is a Export C21 Declaration about to process declaration", declarationHeaderDto.DeclarationUcr));
                // A header of the right type with no acceptance response is passed over and the
                // loop carries on. This also ensures SetClearanceReference is only reached with a
                // non-null AcceptanceResponse, which it dereferences without a check.
                if (declarationHeaderDto.AcceptanceResponse != null)
                {
                    return MapDeclarationInformationForChiefDeclaration(declarationHeaderDto);
                }
            }
            Logger.Debug(x=>x.Message("No CHIEF declarations found where declaration type matches ExportC21Declaration or ExportSimplifiedELPDeclaration or ExportSimplifiedESPDeclaration"));
            return null;
        }

        /// <summary>
        /// Because the filter only admits the three listed type ids, exactly one of IsC21 and
        /// IsSimplified is true for each mapped header: IsC21 for the first id, IsSimplified for
        /// the other two.
        /// </summary>
        private SupplementaryExportDeclarationInformationDto MapDeclarationInformationForChiefDeclaration(DeclarationHeaderDto declarationHeaderDto)
        {
            var result = new SupplementaryExportDeclarationInformationDto
            {
                ClearanceReference = SetClearanceReference(declarationHeaderDto),
                DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(declarationHeaderDto.DeclarationId)),
                DeclarationUcr = declarationHeaderDto.DeclarationUcr,
                IsC21 = declarationHeaderDto.DeclarationTypeId == Guid.Parse("6C7DD76A-A980-46E3-B2C6-9BB600E4E923"),
                IsSimplified = SetIsSimplified(declarationHeaderDto.DeclarationTypeId),
            };
            return result;
        }

        /// <summary>
        /// The parameter is nullable; a null id compares unequal to both values, so it yields
        /// false.
        /// </summary>
        private bool SetIsSimplified(Guid? declarationTypeId)
        {
            if ((declarationTypeId == Guid.Parse("570D8645-2C09-4A02-9B03-9BB600E4FC72")) ||
                (declarationTypeId == Guid.Parse("37E8814D-B9C0-4A89-BFD2-9BB600E51AAC")))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds "EPU-ENTRY" followed, when a time is known, by a space and the short date in the
        /// current culture. Example: EPU " 123 " and entry "4567" trim to "123-4567", and with an
        /// acceptance time this becomes "123-4567 " plus that date. A null EPU appends nothing,
        /// giving "-4567".
        /// </summary>
        private static string SetClearanceReference(DeclarationHeaderDto declarationHeaderDto)
        {
            var entryEpuNumber = declarationHeaderDto
                .AcceptanceResponse
                .EntryEpuNumber?.Trim();

            var entryNumber = declarationHeaderDto
                .AcceptanceResponse
                .EntryNumber?.Trim();

            // AcceptanceTime takes precedence; EntryTime is only used when AcceptanceTime is null.
            var entryTimeSent = declarationHeaderDto.AcceptanceResponse.AcceptanceTime ?? declarationHeaderDto.AcceptanceResponse.EntryTime;

            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append(entryEpuNumber);
            stringBuilder.Append("-");
            stringBuilder.Append(entryNumber);
            // With neither time present, the reference has no trailing space or date.
            if (!entryTimeSent.HasValue)
            {
                return stringBuilder.ToString();
            }
            stringBuilder.Append(" ");
            stringBuilder.Append(entryTimeSent.Value.ToString("d"));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Linked ids are loaded and converted one at a time, and the loop stops at the first
        /// match, so later declarations are never fetched. A null list returns null.
        /// </summary>
        private SupplementaryExportDeclarationInformationDto ProcessCdsDeclarations(IList<IEntityIdentifier> linkedDeclarations)
        {
            if (linkedDeclarations == null)
            {
                return null;
            }
            foreach (var linkedCdsDeclaration in linkedDeclarations)
            {
                Logger.Debug(x=>x.Message("Invoking CDS Dataprovider to GetDeclaration matching CDS declaration ID: [{0}]", linkedCdsDeclaration.Id));
                var cdsData = m_DataProvider.GetDeclaration(linkedCdsDeclaration.Id);
                var cdsDeclaration = cdsData.ToDomain(m_DomainEntitiesProvider, m_LookupService, m_DataProvider);
                // Only these two internal type ids qualify;
                // MapDeclarationInformationForCdsDeclaration decides IsC21 and IsSimplified from
                // the same two values.
                if (cdsDeclaration.InternalDeclarationType.Id == Guid.Parse("1563293A-BDDD-4E6A-AE8F-901578C4EDC4") ||
                    cdsDeclaration.InternalDeclarationType.Id == Guid.Parse("3CAF18D7-577E-4196-B910-9B7244024C1F"))
                {
                    Logger.Debug(x=>x.Message("Internal declaration types indicates SimplifiedDeclaration"));
                    // A matching declaration with a null or empty MRN cannot supply a clearance
                    // reference, so it is logged and the search moves on to the next linked id.
                    if (!String.IsNullOrEmpty(cdsDeclaration.MovementReferenceNumber))
                    {
                        return MapDeclarationInformationForCdsDeclaration(cdsDeclaration);
                    }
                    Logger.Debug(x=>x.Message("CDS declaration mathing LRN [{0}] has no MRN allocated. Unable to set declaration information for this declaration. Continuing to check other declarations found relating to this job", cdsDeclaration.LocalReferenceNumber));
                }
            }
            Logger.Debug(x=>x.Message("No CDS declarations found where declaration type matches SimplifiedDeclaration or ExportClearanceRequest"));
            return null;
        }

        /// <summary>
        /// The clearance reference here is the MRN itself, with no date added as in the CHIEF path.
        /// Since only the two qualifying type ids reach this method, exactly one of IsC21 and
        /// IsSimplified ends up true.
        /// </summary>
        private SupplementaryExportDeclarationInformationDto MapDeclarationInformationForCdsDeclaration(ICdsDeclaration cdsDeclaration)
        {
            var result = new SupplementaryExportDeclarationInformationDto
            {
                ClearanceReference = cdsDeclaration.MovementReferenceNumber,
                DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(cdsDeclaration.Id)),
                DeclarationUcr = cdsDeclaration.DeclarationUcr,
                IsC21 = cdsDeclaration.InternalDeclarationType.Id == Guid.Parse("3CAF18D7-577E-4196-B910-9B7244024C1F"),
                IsSimplified = cdsDeclaration.InternalDeclarationType.Id == Guid.Parse("1563293A-BDDD-4E6A-AE8F-901578C4EDC4")
            };
            return result;
        }
    }
}
