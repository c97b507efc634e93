namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto
{
    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ShipmentForCtcMovementDto
    {
        #region Member Accessor Field - _ShipmentId

        private Guid _ShipmentId;
        /// <summary>
        /// Gets or sets the ShipmentId property
        /// </summary>
        [DataMember, ProtoMember(10)]
        public Guid ShipmentId
        {
            get { return _ShipmentId; }
            set { _ShipmentId = value; }
        }

        #endregion

        #region Member Accessor Field - _ShipmentReference

        private string _ShipmentReference;
        /// <summary>
        /// Gets or sets the ShipmentReference property
        /// </summary>
        [DataMember, ProtoMember(20)]
        public string ShipmentReference
        {
            get { return _ShipmentReference; }
            set { _ShipmentReference = value; }
        }

        #endregion

        #region Member Accessor Field - _ShipmentType

        private string _ShipmentType;
        /// <summary>
        /// Gets or sets the ShipmentType property
        /// </summary>
        [DataMember, ProtoMember(30)]
        public string ShipmentType
        {
            get { return _ShipmentType; }
            set { _ShipmentType = value; }
        }

        #endregion

        #region Member Accessor Field - _Master

        private string _Master;
        /// <summary>
        /// Gets or sets the Master property
        /// </summary>
        [DataMember, ProtoMember(40)]
        public string Master
        {
            get { return _Master; }
            set { _Master = value; }
        }

        #endregion

        #region Member Accessor Field - _House

        private string _House;
        /// <summary>
        /// Gets or sets the House property
        /// </summary>
        [DataMember, ProtoMember(50)]
        public string House
        {
            get { return _House; }
            set { _House = value; }
        }

        #endregion

        #region Member Accessor Field - _VehicleVessel

        private string _VehicleVessel;
        /// <summary>
        /// Gets or sets the VehicleVessel property
        /// </summary>
        [DataMember, ProtoMember(60)]
        public string VehicleVessel
        {
            get { return _VehicleVessel; }
            set { _VehicleVessel = value; }
        }

        #endregion

        #region Member Accessor Field - _Origin

        private string _Origin;
        /// <summary>
        /// Gets or sets the Origin property
        /// </summary>
        [DataMember, ProtoMember(70)]
        public string Origin
        {
            get { return _Origin; }
            set { _Origin = value; }
        }

        #endregion

        #region Member Accessor Field - _Destination

        private string _Destination;
        /// <summary>
        /// Gets or sets the Destination property
        /// </summary>
        [DataMember, ProtoMember(80)]
        public string Destination
        {
            get { return _Destination; }
            set { _Destination = value; }
        }

        #endregion
    }
}
