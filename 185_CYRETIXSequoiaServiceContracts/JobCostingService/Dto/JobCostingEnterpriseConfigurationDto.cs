/*
 * Enterprise-wide job costing settings in one object: the start date, invoice and credit note
 * number counters, charge codes for duty, VAT and deferment advancement, supplier codes, the
 * linked accounting system and which invoice data transfers to it, the batch transfer file path,
 * roll-up flags and the consolidated invoice prefix.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    [Serializable]
	[DataContract]
    [ProtoContract]
	public class JobCostingEnterpriseConfigurationDto
	{
        /// <summary>
        /// Tag 5 precedes 10; tags need only be unique and positive, not multiples of ten.
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public Guid EnterpriseConfigurationId { get; set; }

		[DataMember]
        [ProtoMember(10)]
        public DateTime? JobCostingStartDate { get; set; }

		[DataMember]
        [ProtoMember(40)]
        public bool AddJobCostingTaskToJobs { get; set; }

		/// <summary>
		/// Plain ints carried as given; this class neither advances nor checks them, so their
		/// values depend wholly on the sender.
		/// </summary>
		[DataMember]
        [ProtoMember(50)]
        public int NextSalesInvoiceNumberToUse { get; set; }

		[DataMember]
        [ProtoMember(60)]
        public int NextCreditNoteNumberToUse { get; set; }

		[DataMember]
        [ProtoMember(70)]
        public bool CreateDutyVatChargeLines { get; set; }

		[DataMember]
        [ProtoMember(80)]
        public string DutyChargeCode { get; set; }

		[DataMember]
        [ProtoMember(90)]
        public string VatChargeCode { get; set; }

		[DataMember]
        [ProtoMember(100)]
        public string DefermentAdvancementChargeCode { get; set; }


		/// <summary>
		/// Tags jump from 100 to 130 here and from 170 to 200 below; a new member needs a number no
		/// other member of this class uses, since protobuf-net matches by tag.
		/// </summary>
		[DataMember]
        [ProtoMember(130)]
        public string SupplierForCustomsRevenue { get; set; }

		[DataMember]
        [ProtoMember(140)]
        public string SupplierForCassInvoices { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public JobCostingAccountingSystemDto JobCostingAccountingSystem { get;set; }

        [DataMember]
        [ProtoMember(160)]
        public bool TransferPurchaseInvoiceDataToAccountingSystem { get; set; }

		[DataMember]
        [ProtoMember(170)]
        public bool TransferSalesInvoiceDataToAccountingSystem { get; set; }

		[DataMember]
        [ProtoMember(200)]
        public string DefaultPathForBatchTransferFiles { get; set; }

		[DataMember]
        [ProtoMember(210)]
        public string DefermentNumber { get; set; }

		/// <summary>
		/// Both credit note flags are independent booleans; nothing here ties
		/// UseNextInvoiceNumberForCreditNote to NextCreditNoteNumberToUse.
		/// </summary>
		[DataMember]
        [ProtoMember(220)]
        public bool UseNextInvoiceNumberForCreditNote { get; set; }

        [DataMember]
        [ProtoMember(225)]
        public bool IsInvoiceNumberForCreditNoteUpdatedByUser { get; set; }

        [DataMember]
        [ProtoMember(230)]
        public bool RollUpCostsByNominalCode { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public bool RollUpSalesByNominalCode { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public bool DefaultSalesValuesToAccruals { get; set; }

        /// <summary>
        /// Plain string; no length or format rule is enforced here.
        /// </summary>
        [DataMember]
        [ProtoMember(260)]
        public string ConsolidatedInvoicePrefix { get; set; }
	}
}
