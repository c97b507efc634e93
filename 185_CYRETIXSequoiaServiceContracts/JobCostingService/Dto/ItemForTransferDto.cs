using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Enum;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    /// <summary>
    /// Represents a data transfer object for ItemForTransfer.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ItemForTransferDto
    {
        /// <summary>
        /// Gets or sets the InvoiceId.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid InvoiceId { get; set; }

        /// <summary>
        /// Gets or sets the ChargeLineId.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid ChargeLineId { get; set; }

        /// <summary>
        /// Gets or sets the JobReference.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string JobReference { get; set; }

        /// <summary>
        /// Gets or sets the AccountId.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public Guid AccountId { get; set; }

        /// <summary>
        /// Gets or sets the Account.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string Account { get; set; }

        /// <summary>
        /// Gets or sets the AccountShortcode.
        /// </summary>
        [DataMember]
        [ProtoMember(55)]
        public string AccountShortcode { get; set; }

        /// <summary>
        /// Gets or sets the AccountCode.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public string AccountCode { get; set; }

        /// <summary>
        /// Gets or sets the ChargeCode.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public string ChargeCode { get; set; }

        /// <summary>
        /// Gets or sets the NominatedCode.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public string NominatedCode { get; set; }

        /// <summary>
        /// Gets or sets the TaxDate.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public DateTime TaxDate { get; set; }

        /// <summary>
        /// Gets or sets the InvoiceNumber.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Gets or sets the ChargeDescription.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public string ChargeDescription { get; set; }

        /// <summary>
        /// Gets or sets the TaxCode.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public string TaxCode { get; set; }

        /// <summary>
        /// Gets or sets the VatCodeId.
        /// </summary>
        [DataMember]
        [ProtoMember(130)]
        public Guid VatCodeId { get; set; }

        /// <summary>
        /// Gets or sets the Value.
        /// </summary>
        [DataMember]
        [ProtoMember(140)]
        public decimal Value { get; set; }

        /// <summary>
        /// Gets or sets the VatValue.
        /// </summary>
        [DataMember]
        [ProtoMember(150)]
        public decimal VatValue { get; set; }

        /// <summary>
        /// Gets or sets the StatusId.
        /// </summary>
        [DataMember]
        [ProtoMember(160)]
        public Guid StatusId { get; set; }

        /// <summary>
        /// Gets or sets the TransferBatchStatus.
        /// </summary>
        [DataMember]
        [ProtoMember(170)]
        public string TransferBatchStatus { get; set; }

        /// <summary>
        /// Gets or sets the BatchTransferId.
        /// </summary>
        [DataMember]
        [ProtoMember(180)]
        public Guid? BatchTransferId { get; set; }

        /// <summary>
        /// Gets or sets the ChargeCodeId.
        /// </summary>
        [DataMember]
        [ProtoMember(190)]
        public Guid ChargeCodeId { get; set; }

        /// <summary>
        /// Gets or sets the CreatedOn.
        /// </summary>
        [DataMember]
        [ProtoMember(220)]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the GeneratedOn.
        /// </summary>
        [DataMember]
        [ProtoMember(230)]
        public DateTime GeneratedOn { get; set; }

        /// <summary>
        /// Gets or sets the ItemId.
        /// </summary>
        [DataMember]
        [ProtoMember(240)]
        public Guid ItemId { get; set; }

        /// <summary>
        /// Gets or sets the ItemTransferType.
        /// </summary>
        [DataMember]
        [ProtoMember(250)]
        public ItemTransferType ItemTransferType { get; set; }

        /// <summary>
        /// Gets or sets the AccountReference.
        /// </summary>
        [DataMember]
        [ProtoMember(260)]
        public string AccountReference { get; set; }

        /// <summary>
        /// Gets or sets the ChargeCodeDescription.
        /// </summary>
        [DataMember]
        [ProtoMember(270)]
        public string ChargeCodeDescription { get; set; }
    }
}
