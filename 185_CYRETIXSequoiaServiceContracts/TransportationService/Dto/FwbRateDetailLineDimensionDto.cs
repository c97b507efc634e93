/*
 * Carries the weight and dimensions of a rate line: weight code and value, measurement unit, a
 * no-dimensions flag, length, width, height and piece count.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class FwbRateDetailLineDimensionDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid FwbRateDetailLineDimensionId
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(20)]
        public string WeightCode
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable decimal, so a weight can be left unset, unlike the dimension values below.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public decimal? Weight
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(40)]
        public string MeasurementUnitCode
        {
            get;
            set;
        }

        /// <summary>
        /// Setting this flag clears nothing here; the dimension values keep whatever was assigned.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public bool NoDimensionsAvailable
        {
            get;
            set;
        }

        /// <summary>
        /// Plain ints, so an unset dimension reads as 0 and protobuf-net does not write it; 0 and
        /// missing look the same after a round trip.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public int LengthDimension
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(70)]
        public int WidthDimension
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(80)]
        public int HeigthDimension
        {
            get;
            set;
        }

        [DataMember]
        [ProtoMember(90)]
        public int NumberOfPieces
        {
            get;
            set;
        }
    }
}
