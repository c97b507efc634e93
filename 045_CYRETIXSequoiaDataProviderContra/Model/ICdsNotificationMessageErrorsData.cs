using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The notification errors.
    /// </summary>
    public interface ICdsNotificationMessageErrorsData
    {
        /// <summary>
        ///     The additional information groups.
        /// </summary>
        IList<ICdsNotificationMessageAdditionalInformationGroupData> AdditionalInformationGroups { get; set; }

        /// <summary>
        ///     The nested error results.
        /// </summary>
        IList<ICdsNotificationMessageErrorsData> Results { get; set; }

        /// <summary>
        ///     The item number.
        /// </summary>
        int Item { get; set; }

        /// <summary>
        ///     The name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        ///     The code.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        ///     The message.
        /// </summary>
        string Message { get; set; }

        /// <summary>
        ///     The type.
        /// </summary>
        string Type { get; set; }

        /// <summary>
        ///     The category.
        /// </summary>
        string Category { get; set; }
    }
}
