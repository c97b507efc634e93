/*
 * Settable record of a transit guarantee with its reference, validity period, a flag for adding it
 * to the NCTS declaration, and its list of amounts.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    internal class NctsTransitGuaranteeData : INctsTransitGuaranteeData
    {
        public Guid TransitGuaranteeId { get; set; }

        public string GuaranteeReference { get; set; }

        public DateTime ValidFrom { get; set; }

        public DateTime? ValidTo { get; set; }

        public bool AddGuaranteeToNctsDeclaration { get; set; }

        /// <summary>
        /// Not initialised here, so it is null until a caller assigns a list.
        /// </summary>
        public IList<INctsTransitGuaranteeAmountData> TransitGuaranteeAmounts { get; set; }
    }
}
