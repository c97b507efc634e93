/*
 * Bundles one house waybill's details for a manifest: a nested summary object, a free-text goods
 * description, a list of commodity code strings and a nested block of other control information.
 * There are no initializers, so every reference member starts null. Callers must create the
 * summary, the list and the control block before adding to them.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using ProtoBuf;

    #endregion

    [Serializable]
    [DataContract]
    [ProtoContract]
    public class FhlHouseWaybillDetailsDto
    {
        #region Member Accessor Field - _HouseWaybillSummaryData

        /// <summary>
        /// Tags here start at 10 and rise by 10. The gaps leave room for new members between
        /// existing ones.
        /// </summary>
        private FhlHouseWaybillSummaryDto _HouseWaybillSummaryData;
        /// <summary>
        /// Gets or sets the HouseWaybillSummaryData property
        /// </summary>
        [DataMember, ProtoMember(10)]
        public FhlHouseWaybillSummaryDto HouseWaybillSummaryData
        {
            get { return _HouseWaybillSummaryData; }
            set { _HouseWaybillSummaryData = value; }
        }

        #endregion

        #region Member Accessor Field - _GoodsDescriptionData

        private string _GoodsDescriptionData;
        /// <summary>
        /// Gets or sets the GoodsDescriptionData property
        /// </summary>
        [DataMember, ProtoMember(20)]
        public string GoodsDescriptionData
        {
            get { return _GoodsDescriptionData; }
            set { _GoodsDescriptionData = value; }
        }

        #endregion

        #region Member Accessor Field - _HarmonisedCommodityCodeData

        /// <summary>
        /// Unlike SpecialHandlingCodes on the summary type, this list is not created up front.
        /// Adding to it on a fresh instance throws NullReferenceException.
        /// </summary>
        private IList<string> _HarmonisedCommodityCodeData;
        /// <summary>
        /// Gets or sets the HarmonisedCommodityCodeData property
        /// </summary>
        [DataMember, ProtoMember(30)]
        public IList<string> HarmonisedCommodityCodeData
        {
            get { return _HarmonisedCommodityCodeData; }
            set { _HarmonisedCommodityCodeData = value; }
        }

        #endregion

        #region Member Accessor Field - _OtherControlInformationData

        /// <summary>
        /// The nested type's own constructor creates its list, but this reference itself stays null
        /// until assigned.
        /// </summary>
        private FhlOtherControlInformationDto _OtherControlInformationData;
        /// <summary>
        /// Gets or sets the OtherControlInformationData property
        /// </summary>
        [DataMember, ProtoMember(40)]
        public FhlOtherControlInformationDto OtherControlInformationData
        {
            get { return _OtherControlInformationData; }
            set { _OtherControlInformationData = value; }
        }

        #endregion
    }
}
