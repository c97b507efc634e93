/*
 * Keeps the split records of an air waybill consignment in the data store in step with a parent
 * inventory DTO. The entry method looks up the stored splits by shed and waybill keys and then
 * takes one of two paths. The first converts the whole parent DTO to domain form and creates new
 * split records. The second converts each subordinate DTO, keeps any stored split the DTO does not
 * mention, and sends the merged set as an update. The domain entities provider given to the
 * constructor is used for every DTO-to-domain conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using CYRETIX.Sequoia.QuanebexService.Extensions;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers;

namespace CYRETIX.Sequoia.QuanebexService.Mapping
{
    public class QuanebexSplitConsignmentsMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public QuanebexSplitConsignmentsMapper(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// The result is always a fresh, empty response; nothing about which path ran is reported
        /// back.
        /// </summary>
        public MaintainSplitsResponse MaintainSplits(QuanebexInventoryDto parentQuanebexInventoryDto, IQuanebexDataProvider dataProvider)
        {
            var existingSplitRecords = dataProvider.GetSplitRecordsForConsignment(parentQuanebexInventoryDto.ShedCode, parentQuanebexInventoryDto.ShedLocation, parentQuanebexInventoryDto.AirWaybillPrefix, parentQuanebexInventoryDto.AirWaybillMaster, parentQuanebexInventoryDto.AirWaybillHouse).ToList();

            // Creation runs when nothing is stored or when every stored split has PiecesExpected
            // of zero or less; for example, three stored splits all at 0 still take the create
            // path.
            if(existingSplitRecords.Any() == false || existingSplitRecords.Any(x=>x.PiecesExpected > 0)==false)
                CreateNewSplitRecords(parentQuanebexInventoryDto, dataProvider);
            else
                MaintainExistingSplitRecords(existingSplitRecords, parentQuanebexInventoryDto, dataProvider);

            return new MaintainSplitsResponse();
        }

        private void CreateNewSplitRecords(QuanebexInventoryDto quanebexInventoryToMaintain, IQuanebexDataProvider dataProvider)
        {
            var subordinaterecordstomaintain = quanebexInventoryToMaintain.ToDomain(m_DomainEntitiesProvider);
            dataProvider.CreateNewSplitRecords(subordinaterecordstomaintain);
        }        

        private void MaintainExistingSplitRecords(IEnumerable<IQuanebexInventory> existingSplits, QuanebexInventoryDto parentQuanebexInventoryDto, IQuanebexDataProvider dataProvider)
        {
            var splitsToMaintain = parentQuanebexInventoryDto.SubordinateRecords.Select(splitRecordDto => splitRecordDto.ToDomain(m_DomainEntitiesProvider)).ToList();

            // Stored splits whose reference matches no incoming split are appended, so they stay
            // in the update; with incoming A and B and stored A and C, the list becomes A, B, C.
            foreach (var nonMatchingRecord in existingSplits.Where(x => splitsToMaintain.Any(y => y.AirWaybillSplitReference == x.AirWaybillSplitReference)==false).ToList())
            {
                if (splitsToMaintain.Any(x => x.AirWaybillSplitReference == nonMatchingRecord.AirWaybillSplitReference) == false)
                    splitsToMaintain.Add(nonMatchingRecord);
            }

            Logger.Debug(x=>x.Message("Invoking DataProvider with [{0}] split records", splitsToMaintain.Count));
            // The merged list is ordered by split reference before it goes to the data provider.
            dataProvider.UpdateSplitRecords(splitsToMaintain.OrderBy(x=>x.AirWaybillSplitReference).ToList());
        }
    }
}
