/*
 * Converts external removal headers and rows between domain entities and data-layer objects, and
 * checks whether a row can be processed. Both directions first copy same-named properties with
 * ValueInjecter's InjectFrom. They then fix up what the names do not match: the entity Id becomes
 * the data-specific id, and the Site, WarehouseAuthorisation and Depositor references become, or
 * are rebuilt from, their Guid ids. Header conversion always rebuilds the row list through the row
 * conversion. IsValid resolves a row's codes through the lookup service, and EscapeFilterValue
 * keeps those codes inside the quoted filter strings it builds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
    internal static class ExternalRemovalExtensions
    {
        #region Inner types
        /// <summary>
        /// Private data-layer implementations, so the objects returned by the ToData methods can
        /// only be constructed by this class.
        /// </summary>
        private class ExternalRemovalHeaderData : IExternalRemovalHeaderData
        {
            public Guid ExternalRemovalHeaderId { get; set; }
            public Guid DepositorId { get; set; }
            public Guid WarehouseAuthorisationId { get; set; }
            public Guid SiteId { get; set; }
            public string ExternalRemovalReference { get; set; }
            public string DataFileNumber { get; set; }
            public string DataFileName { get; set; }
            public bool IsDeleted { get; set; }
            public Guid CreatedBy { get; set; }
            public DateTime CreatedOn { get; set; }
            public IList<IExternalRemovalRowData> ExternalRemovalRows { get; set; }
        }
        
        private class ExternalRemovalRowData : IExternalRemovalRowData
        {
            public Guid ExternalRemovalRowId { get; set; }
            public Guid ExternalRemovalHeaderId { get; set; }
            public Guid StateId { get; set; }
            public int ItemNumber { get; set; }
            public string StockRemovalReference { get; set; }
            public string ProductCode { get; set; }
            public string SerialNumber { get; set; }
            public string InvoiceNumber { get; set; }
            public DateTime? RemovalDate { get; set; }
            public string RemovalCpcCode { get; set; }
            public decimal? RemovalQuantity { get; set; }
            public string DestinationCountryCode { get; set; }
            public string RemovalCustomerShortCode { get; set; }
            public string SaleInWarehouseCurrencyCode { get; set; }
            public decimal? SaleInWarehouseValue { get; set; }
            public bool IsOnHold { get; set; }
            public Guid? ModifiedBy { get; set; }
            public DateTime? ModifiedOn { get; set; }
            public DateTime? ProcessedOn { get; set; }
            public string ProcessingErrorText { get; set; }
        }
        #endregion

        internal static IExternalRemovalHeaderData ToData(this IExternalRemovalHeader domain)
        {
            IExternalRemovalHeaderData dataObject = new ExternalRemovalHeaderData();
            // Copies properties whose names and types match; the id and the three references are
            // set by hand below.
            dataObject.InjectFrom( domain );
            dataObject.ExternalRemovalHeaderId = domain.Id;
            // A missing reference leaves its id at Guid.Empty, the default for a new object.
            if (domain.Site != null) dataObject.SiteId = domain.Site.Id;
            if (domain.WarehouseAuthorisation != null) dataObject.WarehouseAuthorisationId = domain.WarehouseAuthorisation.Id;
            if (domain.Depositor != null) dataObject.DepositorId = domain.Depositor.Id;

            // Each row is given this header's Id as its header id, so rows always point at the
            // header being converted.
            dataObject.ExternalRemovalRows = domain.ExternalRemovalRows.Select(
                x => x.ToData(domain.Id)).ToList();

            return dataObject;
        }

        internal static IExternalRemovalRowData ToData(this IExternalRemovalRow domain, Guid headerId)
        {
            IExternalRemovalRowData dataObject = new ExternalRemovalRowData();
            dataObject.InjectFrom( domain );

            // The trimmed code overwrites the untrimmed one copied by InjectFrom. Null or empty
            // codes are left as copied.
            if( !String.IsNullOrEmpty(domain.DestinationCountryCode) ) 
            {
                dataObject.DestinationCountryCode = domain.DestinationCountryCode.Trim();
            }
            dataObject.ExternalRemovalRowId = domain.Id;
            dataObject.ExternalRemovalHeaderId = headerId;
            return dataObject;
        }

        internal static IExternalRemovalHeader ToDomain(
            this IExternalRemovalHeaderData dataObject, IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityLookupService lookupService )
        {
            IExternalRemovalHeader domain = domainEntitiesProvider.CreateSequoiaEntity<IExternalRemovalHeader>(dataObject.ExternalRemovalHeaderId);
            domain.InjectFrom(dataObject);
            // Guid ids are formatted straight into the filter without escaping, since a Guid's
            // text contains no quotes. An id of Guid.Empty is looked up like any other.
            domain.WarehouseAuthorisation = lookupService.GetSingleLookup<IWarehouseAuthorisationLookup>(string.Format("Id = '{0}'", dataObject.WarehouseAuthorisationId));
            domain.Site = lookupService.GetSingleLookup<IWarehouseSiteLookup>(string.Format("Id = '{0}'", dataObject.SiteId));
            domain.Depositor = lookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", dataObject.DepositorId));

            // The row list is always replaced with a new one built from the data rows.
            domain.ExternalRemovalRows = new List<IExternalRemovalRow>();
            foreach(IExternalRemovalRowData externalRemovalRow in dataObject.ExternalRemovalRows)
            {
                domain.ExternalRemovalRows.Add(externalRemovalRow.ToDomain(domainEntitiesProvider));
            }
            
            return domain;
        }
        
        /// <summary>
        /// Creates the entity with the stored row id, then copies the remaining matching properties
        /// onto it.
        /// </summary>
        internal static IExternalRemovalRow ToDomain(this IExternalRemovalRowData dataObject, IDomainEntitiesProvider domainEntitiesProvider)
        {
            IExternalRemovalRow domain = domainEntitiesProvider.CreateSequoiaEntity<IExternalRemovalRow>(dataObject.ExternalRemovalRowId);
            domain.InjectFrom(dataObject);
            return domain;
        }

        /// <summary>
        /// Returns false at the first failed check, so later lookups are skipped. A null or empty
        /// CPC code, product code or customer short code, or a null quantity, fails before any
        /// lookup call is made.
        /// </summary>
        internal static bool IsValid(
            this IExternalRemovalRow externalRemovalRow, ISequoiaEntityLookupService lookupService)
        {
            if( String.IsNullOrEmpty(externalRemovalRow.RemovalCpcCode) || 
                String.IsNullOrEmpty(externalRemovalRow.ProductCode) || 
                String.IsNullOrEmpty(externalRemovalRow.RemovalCustomerShortCode) || 
                externalRemovalRow.RemovalQuantity == null )
            {
                return false;
            }

            // The customer short code must match an account.
            var customerAccountLookup = lookupService.GetSingleLookup<IAccountLookup>(string.Format("ShortCode = '{0}'", EscapeFilterValue(externalRemovalRow.RemovalCustomerShortCode)));

            if (customerAccountLookup == null)
            {
                return false;
            }

            // Currency and sale value must come together. Currency 'EUR' with no value fails, a
            // value of 10 with no currency fails, and neither present passes. A currency that is
            // given must also resolve.
            if( !String.IsNullOrEmpty(externalRemovalRow.SaleInWarehouseCurrencyCode) )
            {
                var currencyLookup = lookupService.GetSingleLookup<ICurrencyLookup>(string.Format("Code = '{0}'", EscapeFilterValue(externalRemovalRow.SaleInWarehouseCurrencyCode)));
                if (currencyLookup == null)
                {
                    return false;
                }

                if (externalRemovalRow.SaleInWarehouseValue == null)
                {
                    return false;
                }
            }
            else if( externalRemovalRow.SaleInWarehouseValue != null )
            {
                return false;
            }

            // Destination country is optional, but when given it is trimmed, as ToData does, and
            // must match a country ISO code.
            if( !String.IsNullOrEmpty(externalRemovalRow.DestinationCountryCode) )
            {
                var destinationCountryLookup = lookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode = '{0}'", EscapeFilterValue(externalRemovalRow.DestinationCountryCode.Trim())));
                if (destinationCountryLookup == null)
                {
                    return false;
                }
            }

            // The CPC code is checked last; it must exist and be flagged as an out-of-warehouse
            // code.
            var cpcCodeLookup = lookupService.GetSingleLookup<ICpcCodeLookup>(string.Format("Code = '{0}'", EscapeFilterValue(externalRemovalRow.RemovalCpcCode)));
            if (cpcCodeLookup == null || !cpcCodeLookup.IsOutOfWarehouse)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Doubles single quotes so a value stays one quoted literal in the filter: O'Neil becomes
        /// O''Neil. Null passes through as null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
