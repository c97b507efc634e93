using System;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class GbSadAcceptanceSummaryDataExtensions
    {
        /// <summary>
        /// There are no child collections, currencies or goods location here, so the result holds
        /// only the injected header values and these three lookups.
        /// </summary>
        public static IGbSadAcceptanceSummary ToDomain(this IGbSadAcceptanceSummaryData sadAcceptanceSummaryData,
                                                       IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IGbSadAcceptanceSummary>(sadAcceptanceSummaryData.AcceptanceSummaryId);
            domainObject.InjectFrom(sadAcceptanceSummaryData);

            MapSadAcceptanceLookupValues(sadAcceptanceSummaryData, lookupService, domainObject);

            return domainObject;
        }

        private static void MapSadAcceptanceLookupValues(IGbSadAcceptanceSummaryData sadAcceptanceSummaryData,
                                                      ISequoiaEntityLookupService lookupService, IGbSadAcceptanceSummary domainObject)
        {
            domainObject.EntryRoute = LookupEntryRoute(lookupService, sadAcceptanceSummaryData.EntryRouteId);

            domainObject.StatusOfExportEntry = LookupStatusOfExportEntry(lookupService, sadAcceptanceSummaryData.StatusOfExportEntryId);
            // Stores only the Code string of the matched ICS lookup, or null when the id is null
            // or nothing comes back.
            domainObject.IcsCode = GetIcsCodeValue(lookupService, sadAcceptanceSummaryData.IcsCodeId);
        }

        private static string GetIcsCodeValue(ISequoiaEntityLookupService lookupService, Guid? icsCodeId)
        {
            if (icsCodeId == null) return null;

            return lookupService.GetSingleLookup<IIcsCodeLookup>(string.Format("ID = '{0}'", icsCodeId.Value))?.Code;
        }

        private static IShedLookup LookupShed(ISequoiaEntityLookupService lookupService, Guid? shedId)
        {
            if (shedId == null) return null;

            return lookupService.GetSingleLookup<IShedLookup>(string.Format("ID = '{0}'", shedId.Value));
        }

        private static IStatusOfExportEntryLookup LookupStatusOfExportEntry(ISequoiaEntityLookupService lookupService, Guid? statusOfExportEntryId)
        {
            if (statusOfExportEntryId == null) return null;

            return lookupService.GetSingleLookup<IStatusOfExportEntryLookup>(string.Format("ID = '{0}'", statusOfExportEntryId.Value));
        }

        /// <summary>
        /// The summary data exposes EntryRouteId, where the response data passes EntryRoute; both
        /// are nullable Guids resolved the same way.
        /// </summary>
        private static IEntryRouteLookup LookupEntryRoute(ISequoiaEntityLookupService lookupService, Guid? entryRouteId)
        {
            if (entryRouteId == null) return null;

            return lookupService.GetSingleLookup<IEntryRouteLookup>(string.Format("ID = '{0}'", entryRouteId.Value));
        }
    }


}
