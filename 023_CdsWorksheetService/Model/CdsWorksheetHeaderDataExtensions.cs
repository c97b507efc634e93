using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;
using ICdsWorksheetHeaderData = CYRETIX.Sequoia.DataProvider.Contracts.Model.ICdsWorksheetHeaderData;

namespace CYRETIX.Sequoia.CdsWorksheetService.Model
{
    public static class CdsWorksheetHeaderDataExtensions
    {
        public static ICdsWorksheetHeader ToDomain(this ICdsWorksheetHeaderData data, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsWorksheetHeader>(data.WorksheetHeaderId);
            // Same-named properties are copied first, so the explicit assignments below override
            // whatever the copy set.
            domain.InjectFrom(data);
            domain.Id = data.WorksheetHeaderId;
            domain.WorksheetStatus = MapWorksheetStatus(data.WorksheetStatus);
            // The customer is fetched with a filter built from its id, e.g. CustomerId 42 gives
            // the filter Id = '42'.
            domain.Customer = lookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", data.CustomerId));
            
            // The supplier is optional; when its id is null, no lookup is made and Supplier is not
            // assigned here.
            if (data.SupplierId.HasValue)
            {
                domain.Supplier = lookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'",data.SupplierId));
            }
            // A null row list becomes an empty list, so the returned header never has null
            // WorksheetRows.
            domain.WorksheetRows = data.WorksheetRows?.Select(x => x.ToDomain(domainEntitiesProvider)).ToList() ?? new List<ICdsWorksheetRow>();
            return domain;
        }

        /// <summary>
        /// Codes other than 0 and 1 become the text Unknown state.
        /// </summary>
        private static string MapWorksheetStatus(int dataWorksheetStatus)
        {
            switch (dataWorksheetStatus)
            {
                case 0:
                    return "Created";
                case 1:
                    return "Finalised";
                default:
                    return "Unknown state";
            }
        }

        internal static ICdsWorksheetHeaderData ToData(this ICdsWorksheetHeader domain)
        {

            ICdsWorksheetHeaderData data = new CdsWorksheetHeaderData();
            data.InjectFrom(domain);
            data.WorksheetHeaderId = domain.Id;
            // Customer must be set, or this line throws a NullReferenceException; only its Id is
            // stored.
            data.CustomerId = domain.Customer.Id;
            // A missing supplier gives a null SupplierId.
            data.SupplierId = domain.Supplier?.Id;
            data.WorksheetStatus = MapWorksheetStatusToData(domain.WorksheetStatus);
            data.WorksheetRows = domain.WorksheetRows?.Select(x => x.ToData()).ToList() ?? new List<ICdsWorksheetRowData>();
            return data;
        }

        /// <summary>
        /// Any text other than Created or Finalised, including Unknown state, maps to -1, so code 5
        /// read in and written back becomes -1.
        /// </summary>
        private static int MapWorksheetStatusToData(string dataWorksheetStatus)
        {
            switch (dataWorksheetStatus)
            {
                case "Created":
                    return 0;
                case "Finalised":
                    return 1;
                default:
                    return -1;
            }
        }
    }
}
