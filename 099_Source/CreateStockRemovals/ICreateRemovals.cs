/*
 * Holds the header data shared by a batch of stock removals for one customer, such as destination
 * country, CPC code, date, reference, warehouse value and entry details, plus the list of
 * individual removals to create.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using System;
using System.Collections.Generic;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CreateStockRemovals
{
    internal interface ICreateRemovals
    {

        IEntityIdentifier Customer { get; set; }

        ICountryLookup DestinationCountry { get; set; }

        string RemovalCpcCode { get; set; }

        DateTime RemovalDate { get; set; }

        string RemovalReference { get; set; }

        ICurrencyLookup WarehouseValueCurrency { get;set; }

        /// <summary>
        /// Nullable, so a batch can be submitted without a warehouse value.
        /// </summary>
        decimal? WarehouseValue { get; set; }


        string Epu { get; set; }

        string EntryNumber { get; set; }

        /// <summary>
        /// Nullable, unlike RemovalDate, so the entry date may be absent.
        /// </summary>
        DateTime? EntryDate { get; set; }

        string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Each element gives one stock item number and quantity, and every element shares the
        /// header fields above.
        /// </summary>
        IList<ICreateRemoval> RemovalsToCreate { get; set; }

    }
}
