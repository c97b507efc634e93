/*
 * Request sending one WorksheetRowDto together with customer and supplier short codes and a flag
 * about the product catalogue, under tags 10 to 40.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class MapProductDetailsByWorksheetRowRequest
    {
        #region Properties
        [DataMember(Order = 1)]
        [ProtoMember(10, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public WorksheetRowDto WorksheetRow { get; set; }

        [DataMember(Order = 2)]
        [ProtoMember(20, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string CustomerShortCode { get; set; }

        [DataMember(Order = 3)]
        [ProtoMember(30, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public string SupplierShortCode { get; set; }

        /// <summary>
        /// This is a plain bool, so an unset flag arrives as false. Whether a false value is
        /// written to the wire depends on GlobalSettings.IsProtoMemberRequired.
        /// </summary>
        [DataMember(Order = 4)]
        [ProtoMember(40, IsRequired = GlobalSettings.IsProtoMemberRequired)]
        public bool IgnoreProductCatalogue { get; set; }
        #endregion

        #region Constructors
        #endregion
    }
}
