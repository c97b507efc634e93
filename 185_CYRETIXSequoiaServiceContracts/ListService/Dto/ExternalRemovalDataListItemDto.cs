/*
 * Describes one external removal data row as a flat record that can be serialized both by the
 * DataContract serializer and by protobuf-net. Each serialized property carries a DataMember
 * attribute, matched by the property name, and a ProtoMember attribute, matched by its numeric
 * tag. Renaming a property therefore changes only the DataContract form, and changing a tag
 * changes only the protobuf form. PrimaryKey is derived from ExternalRemovalDataRowID and has
 * neither attribute, so it is never sent and is rebuilt from the row ID after deserialization.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.ListService.Dto
{
    [DataContract]
    [ProtoContract]
    public class ExternalRemovalDataListItemDto : IRecordIdentifier
    {
        /// <summary>
        /// Returns the row ID, so code keyed on PrimaryKey sees the same Guid as
        /// ExternalRemovalDataRowID. With no setter and no contract attributes, it stays out of
        /// both wire formats.
        /// </summary>
        public Guid PrimaryKey
        {
            get { return ExternalRemovalDataRowID; }
        }

        [DataMember]
        [ProtoMember(10)]
        public Guid ExternalRemovalDataRowID { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid ExternalRemovalDataHeaderID { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public Guid StateID { get; set; }

        /// <summary>
        /// Tag 35 sits in the gap that the step-of-ten numbering leaves between 30 and 40. Protobuf
        /// tags must be unique within the class, so a new member needs a number not used here.
        /// </summary>
        [DataMember]
        [ProtoMember(35)]
        public string Status { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public Int32 ItemNumber { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string StockRemovalReference { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string ProductCode { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string SerialNumber { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Nullable, so a row with no removal date carries no value instead of DateTime.MinValue.
        /// The same holds for the other nullable dates and decimals below.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public DateTime? RemovalDate { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string RemovalCpcCode { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public decimal? RemovalQuantity { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public string DestinationCountryCode { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public string RemovalCustomerShortCode { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public string SaleInWarehouseCurrencyCode { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public decimal? SaleInWarehouseValue { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public bool IsOnHold { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public string ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public DateTime? ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public DateTime? ProcessedOn { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string ProcessingErrorText { get; set; }
        
        [DataMember]
        [ProtoMember(210)]
        public string DepositorName { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public string WarehouseAuthorisation { get; set; }
        
        [DataMember]
        [ProtoMember(230)]
        public string Site { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public string ExternalRemovalReference { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public string DataFileNumber { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public string DataFileName { get; set; }

        /// <summary>
        /// CreatedBy takes tag 265, between DataFileName's 260 and CreatedOn's 270. Tags need not
        /// follow declaration order, but each number must stay fixed for both sides to read the
        /// same field.
        /// </summary>
        [DataMember]
        [ProtoMember(265)]
        public string CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(270)]
        public DateTime CreatedOn { get; set; }
    }

}
