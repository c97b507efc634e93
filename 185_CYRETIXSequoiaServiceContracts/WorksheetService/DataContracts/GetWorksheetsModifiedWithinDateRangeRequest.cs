/*
 * Request giving a date range. StartDate always carries a value because it is not nullable, while
 * EndDate is nullable and may be left out.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetWorksheetsModifiedWithinDateRangeRequest
    {
        #region Properties
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// Null here means no end date was given. An unset StartDate instead reads as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 2)]
        [ProtoMember(20, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public DateTime? EndDate { get; set; }
        #endregion

        #region Constructors
        #endregion
    }
}
