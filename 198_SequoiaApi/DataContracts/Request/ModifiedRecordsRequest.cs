/*
 * Token-based request for records changed after a given time, carrying a string array of badges
 * besides the inherited QueryToken.
 */
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Api.Contracts.DataContracts.Request
{
    [DataContract]
    public class ModifiedRecordsRequest : TokenBasedRequest
    {
        #region Properties

        /// <summary>
        /// An unset DateTime defaults to DateTime.MinValue, not null.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime ModifiedSince { get; set; }

        [DataMember(Order = 1)]
        public string[] BadgeList { get; set; }
        #endregion
    }
}
