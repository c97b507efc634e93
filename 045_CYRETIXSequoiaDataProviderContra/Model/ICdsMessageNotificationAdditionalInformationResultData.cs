namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The notification additional information result.
    /// </summary>
    public interface ICdsMessageNotificationAdditionalInformationResultData
    {
        /// <summary>
        ///     The code.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        ///     The result item number.
        /// </summary>
        int Item { get; set; }

        /// <summary>
        ///     The description.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        ///     The result result.
        /// </summary>
        ICdsMessageNotificationAdditionalInformationResultData Result { get; set; }
    }
}
