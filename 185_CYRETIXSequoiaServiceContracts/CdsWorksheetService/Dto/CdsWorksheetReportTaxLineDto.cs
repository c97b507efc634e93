/*
 * Describes one tax line of a report row: the tax type and payment method, a base given as a
 * quantity with its measurement unit and as an amount with its currency, the tax payable and a
 * total.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsWorksheetReportTaxLineDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string Type { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string MethodOfPayment { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string MeasurementUnit { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public decimal? TaxBaseQuantity { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string Currency { get; set; }


        [DataMember]
        [ProtoMember(60)]
        public decimal? TaxBaseAmount { get; set; }

        /// <summary>
        /// TaxPayable and Total are stored exactly as given, and nothing here checks that Total
        /// agrees with TaxPayable or with the base.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public decimal? TaxPayable { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public decimal? Total { get; set; }
    }
}
