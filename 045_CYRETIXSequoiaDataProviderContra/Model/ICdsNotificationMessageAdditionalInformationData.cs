using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The notification additional information.
    /// </summary>
    public interface ICdsNotificationMessageAdditionalInformationData
    {
        /// <summary>
        ///     The statement code.
        /// </summary>
        string StatementCode { get; set; }

        /// <summary>
        ///     The statement description.
        /// </summary>
        string StatementDescription { get; set; }

        /// <summary>
        ///     The validation limit date time.
        /// </summary>
        DateTime LimitDateTime { get; set; }

        /// <summary>
        ///     The statement type code.
        /// </summary>
        string StatementTypeCode { get; set; }

        /// <summary>
        ///     The additional information results.
        /// </summary>
        ICdsMessageNotificationAdditionalInformationResultData AdditionalInformationResult { get; set; }
    }
}
