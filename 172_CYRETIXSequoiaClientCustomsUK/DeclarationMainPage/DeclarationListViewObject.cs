namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationMainPage
{
    using System;

    using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

    /// <summary>
    /// Class to display inport declaration list items.
    /// </summary>
    // ReSharper disable InconsistentNaming
    public class DeclarationListViewObject : IDeclarationListItem
    // ReSharper restore InconsistentNaming
    {
        /// <summary>
        /// Gets the primary key.
        /// </summary>
        /// <value>
        /// The primary key.
        /// </value>
        public Guid PrimaryKey
        {
            get
            {
                return DeclarationID;
            }
        }

        /// <summary>
        /// Gets or sets the acceptance time.
        /// </summary>
        /// <value>
        /// The acceptance time.
        /// </value>
        [MapsAttribute("AcceptanceTime")]
        public DateTime? AcceptanceTime { get; set; }

        /// <summary>
        /// Gets or sets the badge code.
        /// </summary>
        /// <value>
        /// The badge code.
        /// </value>
        [MapsAttribute("BadgeCode")]
        public string BadgeCode { get; set; }

        /// <summary>
        /// Gets or sets the badge location.
        /// </summary>
        /// <value>
        /// The badge location.
        /// </value>
        [MapsAttribute("BadgeLocation")]
        public string BadgeLocation { get; set; }

        /// <summary>
        /// Gets or sets the border transport mode code.
        /// </summary>
        /// <value>
        /// The border transport mode code.
        /// </value>
        [MapsAttribute("BorderTransportModeCode")]
        public string BorderTransportModeCode { get; set; }

        /// <summary>
        /// Gets or sets the border transport mode description.
        /// </summary>
        /// <value>
        /// The border transport mode description.
        /// </value>
        [MapsAttribute("BorderTransportModeDescription")]
        public string BorderTransportModeDescription { get; set; }

        /// <summary>
        /// Gets or sets the consignee city.
        /// </summary>
        /// <value>
        /// The consignee city.
        /// </value>
        [MapsAttribute("ConsigneeCity")]
        public string ConsigneeCity { get; set; }

        /// <summary>
        /// Gets or sets the country.
        /// </summary>
        /// <value>
        /// The country.
        /// </value>
        [MapsAttribute("ConsigneeCountryCode")]
        public string ConsigneeCountryCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the consignee country.
        /// </summary>
        /// <value>
        /// The name of the consignee country.
        /// </value>
        [MapsAttribute("ConsigneeCountryName")]
        public string ConsigneeCountryName { get; set; }

        /// <summary>
        /// Gets or sets the consignee.
        /// </summary>
        /// <value>
        /// The consignee.
        /// </value>
        [MapsAttribute("ConsigneeName")]
        public string ConsigneeName { get; set; }

        /// <summary>
        /// Gets or sets the consignee post code.
        /// </summary>
        /// <value>
        /// The consignee post code.
        /// </value>
        [MapsAttribute("ConsigneePostCode")]
        public string ConsigneePostCode { get; set; }

        /// <summary>
        /// Gets or sets the consignee short code.
        /// </summary>
        /// <value>The consignee short code.</value>
        [MapsAttribute("ConsigneeShortCode")]
        public string ConsigneeShortCode { get; set; }

        /// <summary>
        /// Gets or sets the consignee street.
        /// </summary>
        /// <value>
        /// The consignee street.
        /// </value>
        [MapsAttribute("ConsigneeStreet")]
        public string ConsigneeStreet { get; set; }

        /// <summary>
        /// Gets or sets the TID of the Consignee
        /// </summary>
        /// <value>
        /// The TID of the Consignee
        /// </value>
        [MapsAttribute("NiConsigneeTid")]
        public string ConsigneeTid { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        /// <value>
        /// The city.
        /// </value>
        [MapsAttribute("ConsignorCity")]
        public string ConsignorCity { get; set; }

        /// <summary>
        /// Gets or sets the country.
        /// </summary>
        /// <value>
        /// The country.
        /// </value>
        [MapsAttribute("ConsignorCountryCode")]
        public string ConsignorCountryCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the consignor country.
        /// </summary>
        /// <value>
        /// The name of the consignor country.
        /// </value>
        [MapsAttribute("ConsignorCountryName")]
        public string ConsignorCountryName { get; set; }

        /// <summary>
        /// Gets or sets the name of the consignor.
        /// </summary>
        /// <value>
        /// The name of the consignor.
        /// </value>
        [MapsAttribute("ConsignorName")]
        public string ConsignorName { get; set; }

        /// <summary>
        /// Gets or sets the post code.
        /// </summary>
        /// <value>
        /// The post code.
        /// </value>
        [MapsAttribute("ConsignorPostCode")]
        public string ConsignorPostCode { get; set; }

        /// <summary>
        /// Gets or sets the consignor short code.
        /// </summary>
        /// <value>The consignor short code.</value>
        [MapsAttribute("ConsignorShortCode")]
        public string ConsignorShortCode { get; set; }

        /// <summary>
        /// Gets or sets the street.
        /// </summary>
        /// <value>
        /// The street.
        /// </value>
        [MapsAttribute("ConsignorStreet")]
        public string ConsignorStreet { get; set; }

        /// <summary>
        /// Gets or sets the TID of the Consignor
        /// </summary>
        /// <value>
        /// The TID of the Consignor
        /// </value>
        [MapsAttribute("NiConsignorTid")]
        public string ConsignorTid { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        /// <value>
        /// The created on.
        /// </value>
        [MapsAttribute("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the customs duty payable.
        /// </summary>
        /// <value>
        /// The customs duty payable.
        /// </value>
        [MapsAttribute("NiCustomsDutyPayable")]
        public decimal? CustomsDutyPayable { get; set; }

        /// <summary>
        /// Gets or sets the duty paid.
        /// </summary>
        /// <value>
        /// The duty paid.
        /// </value>
        [MapsAttribute("DutyPaid")]
        public decimal? DutyPaid { get; set; }

        /// <summary>
        /// Gets or sets the name of the declarant.
        /// </summary>
        /// <value>
        /// The name of the declarant.
        /// </value>
        [MapsAttribute("NiDeclarantName")]
        public string DeclarantName { get; set; }

        /// <summary>
        /// Gets or sets the declarant short code.
        /// </summary>
        /// <value>The declarant short code.</value>
        [MapsAttribute("NiDeclarantShortCode")]
        public string DeclarantShortCode { get; set; }

        /// <summary>
        /// Gets or sets the TID of the Declarant
        /// </summary>
        /// <value>
        /// The TID of the Declarant
        /// </value>
        [MapsAttribute("NiDeclarantTid")]
        public string DeclarantTid { get; set; }

        /// <summary>
        /// Gets or sets the declaration ID.
        /// </summary>
        /// <value>
        /// The declaration ID.
        /// </value>
        [MapsAttribute("DeclarationID")]
        public Guid DeclarationID { get; set; }

        /// <summary>
        /// Gets or sets the declaration status description.
        /// </summary>
        /// <value>
        /// The declaration status description.
        /// </value>
        [MapsAttribute("DeclarationStatusDescription")]
        public string DeclarationStatusDescription { get; set; }

        /// <summary>
        /// Gets or sets the declaration status ID.
        /// </summary>
        /// <value>
        /// The declaration status ID.
        /// </value>
        [MapsAttribute("DeclarationStatusID")]
        public Guid? DeclarationStatusID { get; set; }

        /// <summary>
        /// Gets or sets the declaration status modified time.
        /// </summary>
        /// <value>
        /// The declaration status modified time.
        /// </value>
        [MapsAttribute("DeclarationStatusModifiedTime")]
        public DateTime? DeclarationStatusModifiedTime { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        [MapsAttribute("DeclarationTypeCode")]
        public string DeclarationTypeCode { get; set; }

        /// <summary>
        /// Gets or sets the declaration type ID.
        /// </summary>
        /// <value>
        /// The declaration type ID.
        /// </value>
        [MapsAttribute("DeclarationTypeID")]
        public Guid? DeclarationTypeID { get; set; }

        /// <summary>
        /// Gets or sets the name of the declaration type.
        /// </summary>
        /// <value>
        /// The name of the declaration type.
        /// </value>
        [MapsAttribute("DeclarationTypeName")]
        public string DeclarationTypeName { get; set; }

        /// <summary>
        /// Gets or sets the declaration ucr.
        /// </summary>
        /// <value>
        /// The declaration ucr.
        /// </value>
        [MapsAttribute("DeclarationUcr")]
        public string DeclarationUcr { get; set; }

        /// <summary>
        /// Gets or sets the declartion ucr part number.
        /// </summary>
        /// <value>
        /// The declartion ucr part number.
        /// </value>
        [MapsAttribute("DeclartionUcrPartNumber")]
        public string DeclartionUcrPartNumber { get; set; }

        /// <summary>
        /// Gets or sets the defered revenue.
        /// </summary>
        /// <value>
        /// The defered revenue.
        /// </value>
        [MapsAttribute("DeferedRevenue")]
        public decimal? DeferedRevenue { get; set; }

        /// <summary>
        /// Gets or sets the deferment number.
        /// </summary>
        /// <value>
        /// The deferment number.
        /// </value>
        [MapsAttribute("DefermentNumber")]
        public string DefermentNumber { get; set; }

        /// <summary>
        /// Gets or sets the deferment prefix.
        /// </summary>
        /// <value>
        /// The deferment prefix.
        /// </value>
        [MapsAttribute("DefermentPrefix")]
        public string DefermentPrefix { get; set; }

        /// <summary>
        /// Gets or sets the dispatch country ID.
        /// </summary>
        /// <value>
        /// The dispatch country ID.
        /// </value>
        [MapsAttribute("DispatchCountryID")]
        public Guid? DispatchCountryID { get; set; }

        /// <summary>
        /// Gets or sets the name of the dispatch country.
        /// </summary>
        /// <value>
        /// The name of the dispatch country.
        /// </value>
        [MapsAttribute("DispatchCountryName")]
        public string DispatchCountryName { get; set; }

        /// <summary>
        /// Gets or sets the dispatch iso code.
        /// </summary>
        /// <value>
        /// The dispatch iso code.
        /// </value>
        [MapsAttribute("DispatchIsoCode")]
        public string DispatchIsoCode { get; set; }

        /// <summary>
        /// Gets or sets the entry acceptance time.
        /// </summary>
        /// <value>
        /// The entry acceptance time.
        /// </value>
        [MapsAttribute("EntryAcceptanceTime")]
        public DateTime? EntryAcceptanceTime { get; set; }

        /// <summary>
        /// Gets or sets the entry number.
        /// </summary>
        /// <value>
        /// The entry number.
        /// </value>
        [MapsAttribute("EntryNumber")]
        public string EntryNumber { get; set; }

        /// <summary>
        /// Gets or sets the entry EPU number.
        /// </summary>
        /// <value>The entry EPU number.</value>
        [MapsAttribute("NiEntryEpuNumber")]
        public string EntryEpuNumber { get; set; }

        /// <summary>
        /// Gets or sets the entry route.
        /// </summary>
        /// <value>
        /// The entry route.
        /// </value>
        [MapsAttribute("EntryRoute")]
        public string EntryRoute { get; set; }

        /// <summary>
        /// Gets or sets the entry route description.
        /// </summary>
        /// <value>
        /// The entry route description.
        /// </value>
        [MapsAttribute("EntryRouteDescription")]
        public string EntryRouteDescription { get; set; }

        /// <summary>
        /// Gets or sets the entry route ID.
        /// </summary>
        /// <value>
        /// The entry route ID.
        /// </value>
        [MapsAttribute("EntryRouteID")]
        public Guid? EntryRouteID { get; set; }

        /// <summary>
        /// Gets or sets the entry version number.
        /// </summary>
        /// <value>
        /// The entry version number.
        /// </value>
        [MapsAttribute("EntryVersionNumber")]
        public string EntryVersionNumber { get; set; }

        /// <summary>
        /// Gets or sets the finalised.
        /// </summary>
        /// <value>
        /// The finalised.
        /// </value>
        [MapsAttribute("Finalised")]
        public DateTime? Finalised { get; set; }

        /// <summary>
        /// Gets or sets the goods location country code.
        /// </summary>
        /// <value>
        /// The goods location country code.
        /// </value>
        [MapsAttribute("GoodsLocationCountryCode")]
        public string GoodsLocationCountryCode { get; set; }

        /// <summary>
        /// Gets or sets the goods location port code.
        /// </summary>
        /// <value>
        /// The goods location port code.
        /// </value>
        [MapsAttribute("GoodsLocationPortCode")]
        public string GoodsLocationPortCode { get; set; }

        /// <summary>
        /// Gets or sets the goods location shed ID.
        /// </summary>
        /// <value>
        /// The goods location shed ID.
        /// </value>
        [MapsAttribute("GoodsLocationShedID")]
        public Guid? GoodsLocationShedID { get; set; }

        /// <summary>
        /// Gets or sets the ics code.
        /// </summary>
        /// <value>
        /// The ics code.
        /// </value>
        [MapsAttribute("IcsCode")]
        public string IcsCode { get; set; }

        /// <summary>
        /// Gets or sets the ics code ID.
        /// </summary>
        /// <value>
        /// The ics code ID.
        /// </value>
        [MapsAttribute("IcsCodeID")]
        public Guid? IcsCodeID { get; set; }

        /// <summary>
        /// Gets or sets the ics description.
        /// </summary>
        /// <value>
        /// The ics description.
        /// </value>
        [MapsAttribute("IcsDescription")]
        public string IcsDescription { get; set; }

        /// <summary>
        /// Gets or sets the immediate revenue.
        /// </summary>
        /// <value>
        /// The immediate revenue.
        /// </value>
        [MapsAttribute("ImmediateRevenue")]
        public decimal? ImmediateRevenue { get; set; }

        /// <summary>
        /// Gets or sets the inland transport mode code.
        /// </summary>
        /// <value>
        /// The inland transport mode code.
        /// </value>
        [MapsAttribute("InlandTransportModeCode")]
        public string InlandTransportModeCode { get; set; }

        /// <summary>
        /// Gets or sets the inland transport mode description.
        /// </summary>
        /// <value>
        /// The inland transport mode description.
        /// </value>
        [MapsAttribute("InlandTransportModeDescription")]
        public string InlandTransportModeDescription { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is deleted.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is deleted; otherwise, <c>false</c>.
        /// </value>
        [MapsAttribute("IsDeleted")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the item count.
        /// </summary>
        /// <value>
        /// The item count.
        /// </value>
        [MapsAttribute("ItemCount")]
        public int? ItemCount { get; set; }

        /// <summary>
        /// Gets or sets the job reference.
        /// </summary>
        /// <value>
        /// The job reference.
        /// </value>
        [MapsAttribute("JobReference")]
        public string JobReference { get; set; }

        /// <summary>
        /// Gets or sets the master ucr.
        /// </summary>
        /// <value>
        /// The master ucr.
        /// </value>
        [MapsAttribute("MasterUcr")]
        public string MasterUcr { get; set; }

        /// <summary>
        /// Gets or sets the modified on.
        /// </summary>
        /// <value>
        /// The modified on.
        /// </value>
        [MapsAttribute("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the MRN.
        /// </summary>
        /// <value>
        /// The MRN.
        /// </value>
        [MapsAttribute("Mrn")]
        public string Mrn { get; set; }

        /// <summary>
        /// Gets or sets the other revenue.
        /// </summary>
        /// <value>
        /// The other revenue.
        /// </value>
        [MapsAttribute("OtherRevenue")]
        public decimal? OtherRevenue { get; set; }

        /// <summary>
        /// Gets or sets the other revenue paid.
        /// </summary>
        /// <value>
        /// The other revenue paid.
        /// </value>
        [MapsAttribute("OtherRevenuePaid")]
        public decimal? OtherRevenuePaid { get; set; }

        /// <summary>
        /// Gets or sets the premises city.
        /// </summary>
        /// <value>
        /// The premises city.
        /// </value>
        [MapsAttribute("PremisesCity")]
        public string PremisesCity { get; set; }

        /// <summary>
        /// Gets or sets the country.
        /// </summary>
        /// <value>
        /// The country.
        /// </value>
        [MapsAttribute("PremisesCountryCode")]
        public string PremisesCountryCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the country.
        /// </summary>
        /// <value>
        /// The name of the country.
        /// </value>
        [MapsAttribute("PremisesCountryName")]
        public string PremisesCountryName { get; set; }

        /// <summary>
        /// Gets or sets the name of the premises.
        /// </summary>
        /// <value>
        /// The name of the premises.
        /// </value>
        [MapsAttribute("PremisesName")]
        public string PremisesName { get; set; }

        /// <summary>
        /// Gets or sets the post code.
        /// </summary>
        /// <value>
        /// The post code.
        /// </value>
        [MapsAttribute("PremisesPostCode")]
        public string PremisesPostCode { get; set; }

        /// <summary>
        /// Gets or sets the premises short code.
        /// </summary>
        /// <value>The premises short code.</value>
        [MapsAttribute("PremisesShortCode")]
        public string PremisesShortCode { get; set; }

        /// <summary>
        /// Gets or sets the street.
        /// </summary>
        /// <value>
        /// The street.
        /// </value>
        [MapsAttribute("PremisesStreet")]
        public string PremisesStreet { get; set; }

        /// <summary>
        /// Gets or sets the representation description.
        /// </summary>
        /// <value>
        /// The representation description.
        /// </value>
        [MapsAttribute("RepresentationDescription")]
        public string RepresentationDescription { get; set; }

        /// <summary>
        /// Gets or sets the representation value.
        /// </summary>
        /// <value>
        /// The representation value.
        /// </value>
        [MapsAttribute("RepresentationValue")]
        public string RepresentationValue { get; set; }

        /// <summary>
        /// Gets or sets the revenue payable.
        /// </summary>
        /// <value>
        /// The revenue payable.
        /// </value>
        [MapsAttribute("RevenuePayable")]
        public decimal? RevenuePayable { get; set; }

        /// <summary>
        /// Gets or sets the revenue paid.
        /// </summary>
        /// <value>
        /// The revenue paid.
        /// </value>
        [MapsAttribute("RevenuePaid")]
        public decimal? RevenuePaid { get; set; }

        /// <summary>
        /// Gets or sets the sad header ID.
        /// </summary>
        /// <value>
        /// The sad header ID.
        /// </value>
        [MapsAttribute("SadHeaderID")]
        public Guid SadHeaderID { get; set; }

        /// <summary>
        /// Gets or sets the shed code.
        /// </summary>
        /// <value>
        /// The shed code.
        /// </value>
        [MapsAttribute("ShedCode")]
        public string ShedCode { get; set; }

        /// <summary>
        /// Gets or sets the shed location.
        /// </summary>
        /// <value>
        /// The shed location.
        /// </value>
        [MapsAttribute("ShedLocation")]
        public string ShedLocation { get; set; }

        /// <summary>
        /// Gets or sets the name of the shed.
        /// </summary>
        /// <value>
        /// The name of the shed.
        /// </value>
        [MapsAttribute("ShedName")]
        public string ShedName { get; set; }

        /// <summary>
        /// Gets or sets the soe code.
        /// </summary>
        /// <value>
        /// The soe code.
        /// </value>
        [MapsAttribute("SoeCode")]
        public string SoeCode { get; set; }

        /// <summary>
        /// Gets or sets the soe description.
        /// </summary>
        /// <value>
        /// The soe description.
        /// </value>
        [MapsAttribute("SoeDescription")]
        public string SoeDescription { get; set; }

        /// <summary>
        /// Gets or sets the status of export entry ID.
        /// </summary>
        /// <value>
        /// The status of export entry ID.
        /// </value>
        [MapsAttribute("NiStatusOfExportEntryID")]
        public Guid? StatusOfExportEntryID { get; set; }

        /// <summary>
        /// Gets or sets the status summary.
        /// </summary>
        /// <value>
        /// The status summary.
        /// </value>
        [MapsAttribute("StatusSummary")]
        public string StatusSummary { get; set; }

        /// <summary>
        /// Gets or sets the total packages.
        /// </summary>
        /// <value>
        /// The total packages.
        /// </value>
        [MapsAttribute("TotalPackages")]
        public int? TotalPackages { get; set; }

        /// <summary>
        /// Gets or sets the trader reference.
        /// </summary>
        /// <value>
        /// The trader reference.
        /// </value>
        [MapsAttribute("TraderReference")]
        public string TraderReference { get; set; }

        /// <summary>
        /// Gets or sets the transport country ID.
        /// </summary>
        /// <value>
        /// The transport country ID.
        /// </value>
        [MapsAttribute("TransportCountryID")]
        public Guid? TransportCountryID { get; set; }

        /// <summary>
        /// Gets or sets the name of the transport country.
        /// </summary>
        /// <value>
        /// The name of the transport country.
        /// </value>
        [MapsAttribute("TransportCountryName")]
        public string TransportCountryName { get; set; }

        /// <summary>
        /// Gets or sets the transport identification.
        /// </summary>
        /// <value>
        /// The transport identification.
        /// </value>
        [MapsAttribute("TransportIdentification")]
        public string TransportIdentification { get; set; }

        /// <summary>
        /// Gets or sets the transport iso code.
        /// </summary>
        /// <value>
        /// The transport iso code.
        /// </value>
        [MapsAttribute("TransportIsoCode")]
        public string TransportIsoCode { get; set; }

        /// <summary>
        /// Gets or sets the transport mode at border ID.
        /// </summary>
        /// <value>
        /// The transport mode at border ID.
        /// </value>
        [MapsAttribute("TransportModeAtBorderID")]
        public Guid? TransportModeAtBorderID { get; set; }

        /// <summary>
        /// Gets or sets the VAT payable.
        /// </summary>
        /// <value>
        /// The VAT payable.
        /// </value>
        [MapsAttribute("VatPayable")]
        public decimal? VatPayable { get; set; }

        /// <summary>
        /// Gets or sets the VAT paid.
        /// </summary>
        /// <value>
        /// The VAT paid.
        /// </value>
        [MapsAttribute("VatPaid")]
        public decimal? VatPaid { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>
        /// The created by.
        /// </value>
        [MapsAttribute("CreatedBy")]
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the modified by.
        /// </summary>
        /// <value>
        /// The modified by.
        /// </value>
        [MapsAttribute("ModifiedBy")]
        public string ModifiedBy { get; set; }

        public DeclarationListViewObject Self
        {
            get { return this; }
        }
    }
}
