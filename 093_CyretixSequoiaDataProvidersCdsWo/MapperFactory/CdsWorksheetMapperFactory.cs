// Written for 093: the IMapperFactory that the CDS worksheet data provider is handed, which the first commit lacks, in the
// form of 164's MapperFactory: it maps a worksheet row to the JSON form kept in [CdsWorksheet].[CdsWorksheetRow].[RowData]
// (SerializableCdsWorksheetRowData) and back to WorksheetRowData.
using AutoMapper;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.MapperFactory
{
    /// <summary>
    /// Builds a single AutoMapper configuration in the constructor and returns the same IMapper
    /// from GetMapper, so every caller of one factory instance shares one mapper.
    /// </summary>
    public class CdsWorksheetMapperFactory : IMapperFactory
    {
        private readonly IMapper m_Mapper;

        public CdsWorksheetMapperFactory()
        {
            // The maps fall into two groups: the first reads the serializable form into the domain
            // types, and the second writes domain interfaces back into the serializable form.
            var config = new MapperConfiguration(cfg =>
            {
                // In the reading direction the row becomes the concrete WorksheetRowData; each
                // child type then has a pair of maps, one to its interface and one to a concrete
                // class, so members typed as those interfaces can still be built.
                cfg.CreateMap<SerializableCdsWorksheetRowData, WorksheetRowData>();
                // As<> makes AutoMapper create the named concrete class whenever the interface is
                // the destination, and it relies on the map to that class declared next; removing
                // either map of a pair leaves the interface map with nothing to build.
                cfg.CreateMap<SerializableCdsCommodityAdditionalCodeData, ICdsCommodityAdditionalCodeData>().As<PetaPoco.CdsCommodityAdditionalCodeData>();
                cfg.CreateMap<SerializableCdsCommodityAdditionalCodeData, PetaPoco.CdsCommodityAdditionalCodeData>();
                cfg.CreateMap<SerializableCdsProcedureCodeData, ICdsProcedureCodeData>().As<PetaPoco.CdsProcedureCodeData>();
                cfg.CreateMap<SerializableCdsProcedureCodeData, PetaPoco.CdsProcedureCodeData>();
                cfg.CreateMap<SerializableCdsDeclarationPartyData, ICdsDeclarationPartyData>().As<PetaPoco.CdsDeclarationPartyData>();
                cfg.CreateMap<SerializableCdsDeclarationPartyData, PetaPoco.CdsDeclarationPartyData>();
                // Several concrete targets (taxlines, documents and certificates, additions and
                // deductions, additional information, customer-defined data) resolve outside the
                // PetaPoco qualification, so each pair must name the same class in both maps.
                cfg.CreateMap<SerializableCdsTaxlineData, ICdsTaxlineData>().As<CdsDeclarationTaxlineData>();
                cfg.CreateMap<SerializableCdsTaxlineData, CdsDeclarationTaxlineData>();
                cfg.CreateMap<SerializableCdsPackageData, ICdsPackageData>().As<PetaPoco.CdsPackageData>();
                cfg.CreateMap<SerializableCdsPackageData, PetaPoco.CdsPackageData>();
                cfg.CreateMap<SerializableCdsPreviousDocumentData, ICdsPreviousDocumentData>().As<PetaPoco.CdsPreviousDocumentData>();
                cfg.CreateMap<SerializableCdsPreviousDocumentData, PetaPoco.CdsPreviousDocumentData>();
                cfg.CreateMap<SerializableCdsDocumentCertificateAuthorisationReferenceData, ICdsDocumentCertificateAuthorisationReferenceData>().As<CdsDocumentsAndCertificateAuthorisationReferenceData>();
                cfg.CreateMap<SerializableCdsDocumentCertificateAuthorisationReferenceData, CdsDocumentsAndCertificateAuthorisationReferenceData>();
                cfg.CreateMap<SerializableCdsAdditionsDeductionsData, ICdsAdditionsDeductionsData>().As<CdsAdditionsAndDeductionsData>();
                cfg.CreateMap<SerializableCdsAdditionsDeductionsData, CdsAdditionsAndDeductionsData>();
                cfg.CreateMap<SerializableCdsAdditionalInformationData, ICdsAdditionalInformationData>().As<CdsAdditionalInformation>();
                cfg.CreateMap<SerializableCdsAdditionalInformationData, CdsAdditionalInformation>();
                cfg.CreateMap<SerializableCdsCustomerDefinedInformationData, ICdsCustomerDefinedInformationData>().As<CdsWorksheetCustomerDefinedData>();
                cfg.CreateMap<SerializableCdsCustomerDefinedInformationData, CdsWorksheetCustomerDefinedData>();
                cfg.CreateMap<SerializableCdsFiscalReferenceData, ICdsFiscalReferenceData>().As<PetaPoco.CdsFiscalReferenceData>();
                cfg.CreateMap<SerializableCdsFiscalReferenceData, PetaPoco.CdsFiscalReferenceData>();
                cfg.CreateMap<SerializableCdsSupplyChainActorData, ICdsSupplyChainActorData>().As<PetaPoco.CdsSupplyChainActorData>();
                cfg.CreateMap<SerializableCdsSupplyChainActorData, PetaPoco.CdsSupplyChainActorData>();
                cfg.CreateMap<SerializableCdsContainerData, ICdsContainerData>().As<PetaPoco.CdsContainerData>();
                cfg.CreateMap<SerializableCdsContainerData, PetaPoco.CdsContainerData>();

                // In the writing direction the sources are interfaces and the destinations
                // concrete, so no As<> is needed. AutoMapper reads the members each interface
                // declares, which lets any ICdsWorksheetRowData implementation be serialized, not
                // only WorksheetRowData.
                cfg.CreateMap<ICdsWorksheetRowData, SerializableCdsWorksheetRowData>();
                cfg.CreateMap<ICdsCommodityAdditionalCodeData, SerializableCdsCommodityAdditionalCodeData>();
                cfg.CreateMap<ICdsProcedureCodeData, SerializableCdsProcedureCodeData>();
                cfg.CreateMap<ICdsDeclarationPartyData, SerializableCdsDeclarationPartyData>();
                cfg.CreateMap<ICdsTaxlineData, SerializableCdsTaxlineData>();
                cfg.CreateMap<ICdsPackageData, SerializableCdsPackageData>();
                cfg.CreateMap<ICdsPreviousDocumentData, SerializableCdsPreviousDocumentData>();
                cfg.CreateMap<ICdsDocumentCertificateAuthorisationReferenceData, SerializableCdsDocumentCertificateAuthorisationReferenceData>();
                cfg.CreateMap<ICdsAdditionsDeductionsData, SerializableCdsAdditionsDeductionsData>();
                cfg.CreateMap<ICdsAdditionalInformationData, SerializableCdsAdditionalInformationData>();
                cfg.CreateMap<ICdsCustomerDefinedInformationData, SerializableCdsCustomerDefinedInformationData>();
                cfg.CreateMap<ICdsFiscalReferenceData, SerializableCdsFiscalReferenceData>();
                cfg.CreateMap<ICdsSupplyChainActorData, SerializableCdsSupplyChainActorData>();
                cfg.CreateMap<ICdsContainerData, SerializableCdsContainerData>();
            });
            // The configuration is closed here; maps cannot be added after CreateMapper, so every
            // type pair the provider needs must be declared in the lambda above.
            m_Mapper = config.CreateMapper();
        }

        /// <summary>
        /// Returns the instance built in the constructor, not a new mapper per call.
        /// </summary>
        public IMapper GetMapper()
        {
            return m_Mapper;
        }
    }
}
