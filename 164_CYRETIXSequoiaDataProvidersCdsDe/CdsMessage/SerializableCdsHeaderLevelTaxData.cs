/*
 * Holds one header-level payment record: the assessed and paid amounts as decimals, a due date, a
 * payment reference and a list of obligation references.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsMessage
{
    internal class SerializableCdsHeaderLevelTaxData
    {
        public decimal PaymentTaxAssessedAmount { get; set; }

        public decimal PaymentAmount { get; set; }

        public DateTime PaymentDueDate { get; set; }

        public string PaymentReference { get; set; }

        /// <summary>
        /// Stays null until a caller assigns it, because nothing here creates the list.
        /// </summary>
        public IList<string> ObligationReferences { get; set; }
    }
}
