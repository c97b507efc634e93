using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The transport charges method of payment.
    /// </summary>
    public interface ICdsTransportChargesMethodOfPaymentData
    {
        /// <summary>
        ///     The cds transport charges method of payment id.
        /// </summary>
        Guid CdsTransportChargesMethodOfPaymentId { get; set; }

        /// <summary>
        ///     The code.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        ///     The description.
        /// </summary>
        string Description { get; set; }
    }
}
