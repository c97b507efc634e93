/*
 * Describes one house waybill in summary form: serial number, origin and destination codes, piece
 * count, weight code and weight, a nullable Slac value, a goods description and a list of special
 * handling codes. The constructor creates an empty special handling list so callers can add codes
 * straight away. Every other member is a plain field-backed property with no checks.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto
{
    #region Using Directives

    using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using ProtoBuf;

    #endregion

    [Serializable]
    [DataContract]
    [ProtoContract]
    public class FhlHouseWaybillSummaryDto
    {
        /// <summary>
        /// The list is created through the property setter. DataContractSerializer does not run
        /// constructors, so an instance it deserializes has whatever list the payload held,
        /// possibly null. protobuf-net by default calls this constructor and then appends the
        /// received codes to the new list.
        /// </summary>
        public FhlHouseWaybillSummaryDto()
        {
            SpecialHandlingCodes = new List<string>();
        }

        #region Member Accessor Field - _SerialNumber

        /// <summary>
        /// The serial number and codes are kept as raw strings, and no length or format is
        /// enforced.
        /// </summary>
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

        /// <summary>
        /// NumberOfPieces is a plain int, so an unset count reads as 0 and negative values are not
        /// rejected.
        /// </summary>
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
        /// Weight is non-nullable, so a missing weight reads as 0 rather than null.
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

        #region Member Accessor Field - _Slac

        /// <summary>
        /// Slac is a nullable int, so null and 0 are distinct values here.
        /// </summary>
        private int? _Slac;
        /// <summary>
        /// Gets or sets the Slac property
        /// </summary>
        [DataMember, ProtoMember(70)]
        public int? Slac
        {
            get { return _Slac; }
            set { _Slac = value; }
        }

        #endregion

        #region Member Accessor Field - _GoodsDescription

        /// <summary>
        /// This is separate from the GoodsDescriptionData string on the details type. The two are
        /// set independently, and nothing here keeps them in step.
        /// </summary>
        private string _GoodsDescription;
        /// <summary>
        /// Gets or sets the GoodsDescription property
        /// </summary>
        [DataMember, ProtoMember(80)]
        public string GoodsDescription
        {
            get { return _GoodsDescription; }
            set { _GoodsDescription = value; }
        }

        #endregion

        #region Member Accessor Field - _SpecialHandlingCodes

        /// <summary>
        /// Assigning through the setter replaces the constructor's list. Assigning null makes later
        /// Add calls throw.
        /// </summary>
        private IList<string> _SpecialHandlingCodes;
        /// <summary>
        /// Gets or sets the SpecialHandlingCodes property
        /// </summary>
        [DataMember, ProtoMember(90)]
        public IList<string> SpecialHandlingCodes
        {
            get { return _SpecialHandlingCodes; }
            set { _SpecialHandlingCodes = value; }
        }

        #endregion
    }
}
