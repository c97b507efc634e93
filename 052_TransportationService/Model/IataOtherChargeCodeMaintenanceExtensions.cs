/*
 * Converts IATA other charge code records between data, domain and DTO shapes with ValueInjecter,
 * which copies properties by name. IDs whose names differ between shapes are set by hand. The
 * maintenance DTO conversion also asks the lookup service for the charge code's description.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    public static class IataOtherChargeCodeMaintenanceExtensions
    {
        public static IataOtherChargeSummaryDto ToDto(this IIataOtherChargeCodesSummaryData data)
        {
            // The summary's ID is named differently on the DTO, so it is set here rather than by
            // the injection.
            var dto = new IataOtherChargeSummaryDto { IataOtherChargeCodeMaintenanceId = data.IataOtherChargeCodeSummaryId };

            dto.InjectFrom(data);

            return dto;
        }

        public static IataOtherChargeCodeMaintenanceDto ToDto(this IIataOtherChargeCodeMaintenanceData dataObject, ISequoiaEntityLookupService lookupService)
        {
            var dto = new IataOtherChargeCodeMaintenanceDto();

            dto.InjectFrom(dataObject);

            // Set after injection so the record's Id always ends up in the DTO's ID field.
            dto.IataOtherChargeCodeMaintenanceId = dataObject.Id;

            //get desc
            var iataOtherChargeCode = lookupService.GetSingleLookup<IIataOtherChargeCodeLookup>("Code = '{0}'", EscapeQuotedLiteral(dataObject.Code));

            // If the lookup finds no match, the description stays unset instead of causing an
            // error.
            if (iataOtherChargeCode != null)
                dto.IataOtherChargeCodeDescription = iataOtherChargeCode.Description;

            return dto;
        }

        /// <summary>
        /// Doubles single quotes so the code can sit inside the quoted lookup filter, e.g. O'K
        /// becomes O''K; null stays null.
        /// </summary>
        private static string EscapeQuotedLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public static IIataOtherChargeCodeMaintenanceData ToData(this IIataOtherChargeCodeMaintenance domainObject)
        {
            IIataOtherChargeCodeMaintenanceData returnValue = new IataOtherChargeCodeMaintenanceData();

            returnValue.InjectFrom(domainObject);

            return returnValue;
        }

        /// <summary>
        /// A private data-record type, so code outside this class only sees it through the
        /// interface.
        /// </summary>
        private class IataOtherChargeCodeMaintenanceData : IIataOtherChargeCodeMaintenanceData
        {
            public System.Guid Id { get; set; }

            public string Code { get; set; }

            public string Description { get; set; }

            public char? MasterDue { get; set; }

            public char? HouseDue { get; set; }

            public bool DefaultOnMaster { get; set; }

            public bool DefaultOnHouse { get; set; }

            public System.Guid CreatedBy { get; set; }

            public System.DateTime CreatedOn { get; set; }

            public System.Guid? ModifiedBy { get; set; }

            public System.DateTime? ModifiedOn { get; set; }
        }

    }
}
