/*
 * Holds one consignment record as flat strings and numbers, which are passed between services by
 * the data-contract and protocol-buffer serializers. The class has no logic: each property reads
 * and writes its backing field with no validation or trimming, so callers must fill in and check
 * the values themselves. There is no constructor, so a fresh instance has null strings and zero
 * for both NumberOfPieces and Weight.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto
{
    #region Using Directives

    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    #endregion

    /// <summary>
    /// These attributes let the binary formatter, DataContractSerializer and protobuf-net all
    /// handle this type. A property needs both DataMember and a ProtoMember tag to appear in both
    /// contract formats, and each of those serializers skips any member that lacks its own
    /// attribute.
    /// </summary>
    [Serializable]
    [DataContract]
    [ProtoContract]
    public class FhlMasterAirWaybillConsignmentDto
    {
        #region Member Accessor Field - _SerialNumber

        private string _SerialNumber;
        /// <summary>
        /// Gets or sets the SerialNumber property
        /// </summary>
        [DataMember, ProtoMember(10)]
        public string SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value; }
        }

        #endregion

        #region Member Accessor Field - _AirlinePrefix

        /// <summary>
        /// Tag 15 sits between 10 and 20, so tags don't have to follow a fixed step. protobuf-net
        /// matches fields by tag, so changing or reusing a tag breaks the reading of data written
        /// with the old number.
        /// </summary>
        private string _AirlinePrefix;
        /// <summary>
        /// Gets or sets the AirlinePrefix property
        /// </summary>
        [DataMember, ProtoMember(15)]
        public string AirlinePrefix
        {
            get { return _AirlinePrefix; }
            set { _AirlinePrefix = value; }
        }

        #endregion

        #region Member Accessor Field - _AirportCityOriginCode

        private string _AirportCityOriginCode;
        /// <summary>
        /// Gets or sets the AirportCityOriginCode property
        /// </summary>
        [DataMember, ProtoMember(20)]
        public string AirportCityOriginCode
        {
            get { return _AirportCityOriginCode; }
            set { _AirportCityOriginCode = value; }
        }

        #endregion

        #region Member Accessor Field - _AirportCityDestinationCode

        private string _AirportCityDestinationCode;
        /// <summary>
        /// Gets or sets the AirportCityDestinationCode property
        /// </summary>
        [DataMember, ProtoMember(30)]
        public string AirportCityDestinationCode
        {
            get { return _AirportCityDestinationCode; }
            set { _AirportCityDestinationCode = value; }
        }

        #endregion

        #region Member Accessor Field - _NumberOfPieces

        private int _NumberOfPieces;
        /// <summary>
        /// Gets or sets the NumberOfPieces property
        /// </summary>
        [DataMember, ProtoMember(40)]
        public int NumberOfPieces
        {
            get { return _NumberOfPieces; }
            set { _NumberOfPieces = value; }
        }

        #endregion

        #region Member Accessor Field - _WeightCode

        private string _WeightCode;
        /// <summary>
        /// Gets or sets the WeightCode property
        /// </summary>
        [DataMember, ProtoMember(50)]
        public string WeightCode
        {
            get { return _WeightCode; }
            set { _WeightCode = value; }
        }

        #endregion

        #region Member Accessor Field - _Weight

        /// <summary>
        /// Weight is a decimal and WeightCode is a separate string. Nothing here links or checks
        /// the two, so a consumer has to read them together.
        /// </summary>
        private decimal _Weight;
        /// <summary>
        /// Gets or sets the Weight property
        /// </summary>
        [DataMember, ProtoMember(60)]
        public decimal Weight
        {
            get { return _Weight; }
            set { _Weight = value; }
        }

        #endregion
    }
}
