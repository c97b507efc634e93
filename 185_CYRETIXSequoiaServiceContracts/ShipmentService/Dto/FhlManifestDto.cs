/*
 * Models a whole manifest: one master air waybill consignment, a list of house waybill details,
 * consignee and shipper address blocks, and the charge declarations. The constructor creates the
 * empty house waybill list so details can be added at once. The single nested objects stay null
 * until set. Each house waybill entry in turn carries its own summary, commodity codes and control
 * information.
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
    public class FhlManifestDto
    {
        /// <summary>
        /// protobuf-net runs this constructor by default and appends decoded entries to the list it
        /// creates. DataContractSerializer skips constructors, so its result holds only what the
        /// payload provides.
        /// </summary>
        public FhlManifestDto()
        {
            HouseWaybillDetailsData = new List<FhlHouseWaybillDetailsDto>();
        }

        #region Member Accessor Field - _MasterAirWaybillConsignmentData

        private FhlMasterAirWaybillConsignmentDto _MasterAirWaybillConsignmentData;
        /// <summary>
        /// Gets or sets the MasterAirWaybillConsignmentData property
        /// </summary>
        [DataMember, ProtoMember(10)]
        public FhlMasterAirWaybillConsignmentDto MasterAirWaybillConsignmentData
        {
            get { return _MasterAirWaybillConsignmentData; }
            set { _MasterAirWaybillConsignmentData = value; }
        }

        #endregion

        #region Member Accessor Field - _HouseWaybillDetailsData

        private IList<FhlHouseWaybillDetailsDto> _HouseWaybillDetailsData;
        /// <summary>
        /// Gets or sets the HouseWaybillDetailsData property
        /// </summary>
        [DataMember, ProtoMember(20)]
        public IList<FhlHouseWaybillDetailsDto> HouseWaybillDetailsData
        {
            get { return _HouseWaybillDetailsData; }
            set { _HouseWaybillDetailsData = value; }
        }

        #endregion

        #region Member Accessor Field - _ConsigneeData

        /// <summary>
        /// Consignee and shipper share the FhlAddressDto type. They are told apart only by their
        /// tags, 30 and 40.
        /// </summary>
        private FhlAddressDto _ConsigneeData;
        /// <summary>
        /// Gets or sets the ConsigneeData property
        /// </summary>
        [DataMember, ProtoMember(30)]
        public FhlAddressDto ConsigneeData
        {
            get { return _ConsigneeData; }
            set { _ConsigneeData = value; }
        }

        #endregion

        #region Member Accessor Field - _ShipperData

        private FhlAddressDto _ShipperData;
        /// <summary>
        /// Gets or sets the ShipperData property
        /// </summary>
        [DataMember, ProtoMember(40)]
        public FhlAddressDto ShipperData
        {
            get { return _ShipperData; }
            set { _ShipperData = value; }
        }

        #endregion

        #region Member Accessor Field - _ChargeDeclarationsData

        /// <summary>
        /// This stays null until assigned. Check both this reference and each optional amount
        /// before reading them.
        /// </summary>
        private FhlChargeDeclarationsDto _ChargeDeclarationsData;
        /// <summary>
        /// Gets or sets the ChargeDeclarationsData property
        /// </summary>
        [DataMember, ProtoMember(50)]
        public FhlChargeDeclarationsDto ChargeDeclarationsData
        {
            get { return _ChargeDeclarationsData; }
            set { _ChargeDeclarationsData = value; }
        }

        #endregion
    }
}
