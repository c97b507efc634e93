/*
 * Gathers tax details: lists of header-level and item-level tax, a tax status, deferment details
 * and an optional flag.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsMessage
{
    internal class SerializableCdsTaxDetailsData
    {
        public IList<SerializableCdsHeaderLevelTaxData> HeaderLevelTax { get; set; }

        public IList<SerializableCdsItemLevelTaxData> ItemLevelTax { get; set; }

        public SerializableCdsTaxStatusData TaxStatus { get; set; }

        public SerializableCdsDefermentDetails DefermentDetails { get; set; }

        /// <summary>
        /// Nullable, so an absent flag stays distinct from false.
        /// </summary>
        public bool? IsPva { get; set; }
    }
}
