#region Using Directives

using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

#endregion

namespace CYRETIX.Sequoia.Server.Client.CustomsWarehousingService
{
    /// <summary>ICreateRemovals</summary>
    public interface ICreateRemovals
    {
        /// <summary>Gets or sets the customer.</summary>
        /// <value>The customer.</value>
        IEntityIdentifier Customer { get; set; }

        /// <summary>Gets or sets the destination country.</summary>
        /// <value>The destination country.</value>
        ICountryLookup DestinationCountry { get; set; }

        /// <summary>Gets or sets the removal cpc.</summary>
        /// <value>The removal cpc.</value>
        string RemovalCpcCode { get; set; }

        /// <summary>Gets or sets the removal date.</summary>
        /// <value>The removal date.</value>
        DateTime RemovalDate { get; set; }

        /// <summary>Gets or sets the removal reference.</summary>
        /// <value>The removal reference.</value>
        string RemovalReference { get; set; }

        /// <summary>Gets or sets the warehouse value currency.</summary>
        /// <value>The warehouse value currency.</value>
        ICurrencyLookup WarehouseValueCurrency { get; set; }

        /// <summary>Gets or sets the warehouse value.</summary>
        /// <value>The warehouse value.</value>
        decimal? WarehouseValue { get; set; }

        /// <summary>Gets or sets the EPU.</summary>
        /// <value>The EPU.</value>
        string Epu { get; set; }

        /// <summary>Gets or sets the entry number.</summary>
        /// <value>The entry number.</value>
        string EntryNumber { get; set; }

        /// <summary>Gets or sets the entry date.</summary>
        /// <value>The entry date.</value>
        DateTime? EntryDate { get; set; }

        /// <summary>Gets or sets the movement reference number.</summary>
        /// <value>The movement reference number.</value>
        string MovementReferenceNumber { get; set; }

        /// <summary>Gets or sets the removals to create.</summary>
        /// <value>The removals to create.</value>
        IList<ICreateRemoval> RemovalsToCreate { get; set; }
    }

    /// <summary>ICreateRemoval</summary>
    public interface ICreateRemoval
    {
        /// <summary>Gets or sets the stock item number.</summary>
        /// <value>The stock item number.</value>
        int StockItemNumber { get; set; }

        /// <summary>Gets or sets the quantity to remove.</summary>
        /// <value>The quantity to remove.</value>
        decimal QuantityToRemove { get; set; }
    }
}
