#region

using System;
using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The header level tax.
    /// </summary>
    public interface ICdsHeaderLevelTaxData
    {
        /// <summary>
        ///     The payment tax assessed amount.
        /// </summary>
        decimal PaymentTaxAssessedAmount { get; set; }

        /// <summary>
        ///     The payment amount.
        /// </summary>
        decimal PaymentAmount { get; set; }

        /// <summary>
        ///     The payment due date.
        /// </summary>
        DateTime PaymentDueDate { get; set; }

        /// <summary>
        ///     The payment reference.
        /// </summary>
        string PaymentReference { get; set; }

        /// <summary>
        ///     The obligation references.
        /// </summary>
        IList<string> ObligationReferences { get; set; }
    }
}
