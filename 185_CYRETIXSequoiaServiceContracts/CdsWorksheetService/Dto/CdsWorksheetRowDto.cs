/*
 * One line of a worksheet: product and order references, commodity and procedure codes, countries,
 * quantity, value and mass figures, the parties involved, and collections of taxlines, packages,
 * documents and other detail records. It points back to its header by an entity identifier and
 * carries a line number and a used flag. Each property is serialized both as a WCF data member and
 * as a protobuf-net member with a fixed tag, and the constructor starts every collection empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto
{
   
    [DataContract]
    [ProtoContract]
    public class CdsWorksheetRowDto
    {

        [ProtoMember(10)]
        [DataMember]
        public Guid WorksheetRowId { get; set; }

        /// <summary>
        /// Holds only an identifier, not the header object, so a row does not carry its header's
        /// data with it.
        /// </summary>
        [ProtoMember(20)]
        [DataMember]
        public EntityIdentifierDto WorksheetHeader { get; set; }

        /// <summary>
        /// Tag 25 sits between 20 and 30, so tags here are not all multiples of ten; a new field
        /// needs a number not already used in this class.
        /// </summary>
        [ProtoMember(25)]
        [DataMember]
        public bool IsUsed { get; set; }

        /// <summary>
        /// LineNumber is a plain int; nothing in this class keeps it unique within a header.
        /// </summary>
        [ProtoMember(30)]
        [DataMember]
        public int LineNumber { get; set; }

        [ProtoMember(40)]
        [DataMember]
        public string OrderNumber { get; set; }

        [ProtoMember(50)]
        [DataMember]
        public string ProductCode { get; set; }

        [ProtoMember(60)]
        [DataMember]
        public string Sku { get; set; }

        [ProtoMember(70)]
        [DataMember]
        public string SerialNumber { get; set; }

        [ProtoMember(80)]
        [DataMember]
        public string PurchaseOrder { get; set; }

        [ProtoMember(90)]
        [DataMember]
        public string InvoiceNumber { get; set; }

        [ProtoMember(100)]
        [DataMember]
        public string CommodityCode { get; set; }

        /// <summary>
        /// Additional commodity codes travel as a list of objects alongside the single
        /// CommodityCode string.
        /// </summary>
        [ProtoMember(110)]
        [DataMember]
        public IList<CdsCommodityAdditionalCodeDto> CommodityAdditionalCodes { get; set; }

        /// <summary>
        /// ProcedureCode holds one main code as a string, while any further procedure codes are
        /// objects in AdditionalProcedureCodes.
        /// </summary>
        [ProtoMember(120)]
        [DataMember]
        public string ProcedureCode { get; set; }

        [ProtoMember(130)]
        [DataMember]
        public IList<CdsProcedureCodeDto> AdditionalProcedureCodes { get; set; }

        [ProtoMember(140)]
        [DataMember]
        public string GoodsDescription { get; set; }


        [ProtoMember(150)]
        [DataMember]
        public string OriginCountry { get; set; }

        [ProtoMember(160)]
        [DataMember]
        public string CountryPreferentialOrigin { get; set; }

        [ProtoMember(170)]
        [DataMember]
        public string Preference { get; set; }

        [ProtoMember(180)]
        [DataMember]
        public string Quota { get; set; }

        /// <summary>
        /// Quantity and the value fields are nullable decimals, so a figure that is unknown stays
        /// null instead of reading as zero.
        /// </summary>
        [ProtoMember(190)]
        [DataMember]
        public decimal? Quantity { get; set; }

        [ProtoMember(200)]
        [DataMember]
        public string Currency { get; set; }

        [ProtoMember(210)]
        [DataMember]
        public decimal? UnitPrice { get; set; }

        /// <summary>
        /// TotalValue is stored, not computed from Quantity and UnitPrice in this class; a quantity
        /// of 3 at 2.50 yields 7.50 here only if the sender sets it.
        /// </summary>
        [ProtoMember(220)]
        [DataMember]
        public decimal? TotalValue { get; set; }

        /// <summary>
        /// StatisticalValue is a separate optional figure and is not derived from TotalValue.
        /// </summary>
        [ProtoMember(230)]
        [DataMember]
        public decimal? StatisticalValue { get; set; }

        [ProtoMember(240)]
        [DataMember]
        public decimal? NetMass { get; set; }

        [ProtoMember(250)]
        [DataMember]
        public decimal? GrossMass { get; set; }

        [ProtoMember(260)]
        [DataMember]
        public string ValuationMethod { get; set; }

        [ProtoMember(270)]
        [DataMember]
        public string ValuationIndicators { get; set; }

        [ProtoMember(280)]
        [DataMember]
        public string DestinationCountry { get; set; }

        [ProtoMember(290)]
        [DataMember]
        public string DispatchCountry { get; set; }

        [ProtoMember(300)]
        [DataMember]
        public string NatureOfTransaction { get; set; }

        /// <summary>
        /// Party fields are references that the constructor does not create, so each stays null
        /// unless it is set.
        /// </summary>
        [ProtoMember(310)]
        [DataMember]
        public CdsDeclarationPartyDto Exporter { get; set; }

        [ProtoMember(320)]
        [DataMember]
        public CdsDeclarationPartyDto Seller { get; set; }

        [ProtoMember(330)]
        [DataMember]
        public CdsDeclarationPartyDto Buyer { get; set; }

        [ProtoMember(340)]
        [DataMember]
        public IList<CdsTaxlineDto> Taxlines { get; set; }

        [ProtoMember(350)]
        [DataMember]
        public IList<CdsPackageDto> Packages { get; set; }
 
        [ProtoMember(360)]
        [DataMember]
        public IList<CdsPreviousDocumentDto> PreviousDocuments { get; set; }
 
        [ProtoMember(370)]
        [DataMember]
        public IList<CdsDocumentCertificateAuthorisationReferenceDto> DocumentCertificateAuthorisationReferences { get; set; }

        [ProtoMember(380)]
        [DataMember]
        public IList<CdsAdditionsDeductionsDto> AdditionsAndDeductions { get; set; }

        [ProtoMember(390)]
        [DataMember]
        public IList<CdsAdditionalInformationDto> AdditionalInformation { get; set; }

        [ProtoMember(400)]
        [DataMember]
        public IList<CdsCustomerDefinedInformationDto> CustomerDefinedInformation { get; set; }

        [ProtoMember(410)]
        [DataMember]
        public IList<CdsFiscalReferenceDto> FiscalReferences { get; set; }

        [ProtoMember(420)]
        [DataMember]
        public IList<CdsSupplyChainActorDto> SupplyChainActors { get; set; }

        [ProtoMember(430)]
        [DataMember]
        public IList<CdsContainerDto> Containers { get; set; }

        [ProtoMember(440)]
        [DataMember]
        public string CusCode { get; set; }

        /// <summary>
        /// Consignor and Consignee use tags 450 and 460, after the collections, rather than sitting
        /// with the other party fields at 310 to 330.
        /// </summary>
        [ProtoMember(450)]
        [DataMember]
        public CdsDeclarationPartyDto Consignor { get; set; }

        [ProtoMember(460)]
        [DataMember]
        public CdsDeclarationPartyDto Consignee { get; set; }

        /// <summary>
        /// All twelve collections start empty, so code that builds a row can add items straight
        /// away; party fields and scalar values keep their defaults.
        /// </summary>
        public CdsWorksheetRowDto()
        {
            // protobuf-net writes nothing for an empty list and decodes that back into the empty
            // list made here. DataContractSerializer does not run this constructor, so a list
            // missing from its payload stays null.
            CommodityAdditionalCodes = new List<CdsCommodityAdditionalCodeDto>();
            AdditionalProcedureCodes = new List<CdsProcedureCodeDto>();
            Taxlines = new List<CdsTaxlineDto>();
            Packages = new List<CdsPackageDto>();
            PreviousDocuments = new List<CdsPreviousDocumentDto>();
            DocumentCertificateAuthorisationReferences = new List<CdsDocumentCertificateAuthorisationReferenceDto>();
            AdditionsAndDeductions = new List<CdsAdditionsDeductionsDto>();
            AdditionalInformation = new List<CdsAdditionalInformationDto>();
            CustomerDefinedInformation = new List<CdsCustomerDefinedInformationDto>();
            FiscalReferences = new List<CdsFiscalReferenceDto>();
            SupplyChainActors = new List<CdsSupplyChainActorDto>();
            Containers = new List<CdsContainerDto>();
        }


    }
}
