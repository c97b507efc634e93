using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The notification additional information group.
    /// </summary>
    public interface ICdsNotificationMessageAdditionalInformationGroupData
    {
        /// <summary>
        ///     The additional information results.
        /// </summary>
        IList<ICdsNotificationMessageAdditionalInformationData> Results { get; set; }
    }
}
