using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.Transportation.DataProvider.PetaPoco.Models
{
    /// <summary>
    /// Poco to represent an air waybill configuration.
    /// </summary>
    [TableName("[Transportation].[SiteAirWaybillConfiguration]")]
    [PrimaryKey("SiteAirWaybillConfigurationID", autoIncrement = false)]
    public class SiteAirWaybillConfigurationPoco
    {
        /// <summary>
        /// The id of the air waybill configuration.
        /// </summary>
        [Column("SiteAirWaybillConfigurationID")]
        public Guid SiteAirWaybillConfigurationId { get; set; }
        /// <summary>
        /// The site identity this configuration belongs.
        /// </summary>
        [Column("SiteID")]
        public Guid SiteIdentity { get; set; }
        /// <summary>
        /// Issuing carrier details part 1.
        /// </summary>
        [Column("IssuingCarrierDetails1")]
        public string IssuingCarrierDetails1 { get; set; }
        /// <summary>
        /// Issuing carrier details part 2.
        /// </summary>
        [Column("IssuingCarrierDetails2")]
        public string IssuingCarrierDetails2 { get; set; }
        /// <summary>
        /// Issuing carrier details part 3.
        /// </summary>
        [Column("IssuingCarrierDetails3")]
        public string IssuingCarrierDetails3 { get; set; }
        /// <summary>
        /// Where the air waybill is issued.
        /// </summary>
        [Column("Place")]
        public string Place { get; set; }
    }
}
