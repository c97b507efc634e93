/*
 * Builds one AutoMapper mapper that converts CDS declaration data in both directions between the
 * Serializable classes and the data-contract interfaces. The constructor registers all type pairs
 * once, and GetMapper then returns that same mapper on every call. Mapping a declaration also
 * walks its nested parties, items, packages, tax lines and similar children, and each nested type
 * is resolved through its own pair below. A nested type with no pair here therefore makes the
 * mapping fail at runtime.
 */
using AutoMapper;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsDeclarationImplementation
{
    public class MapperFactory : IMapperFactory
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so every caller of GetMapper shares
        /// it.
        /// </summary>
        private readonly IMapper m_Mapper;

        public MapperFactory()
        {
            var config = new MapperConfiguration(cfg =>
            {

                // Serializable-to-interface direction; for interface destinations AutoMapper
                // builds its own implementing objects.
                cfg.CreateMap<SerializableCdsDeclarationData, ICdsDeclarationData>();
                cfg.CreateMap<SerializableCdsDeclarationPartyData, ICdsDeclarationPartyData>();
                cfg.CreateMap<SerializableCdsAuthorisationHolderData, ICdsAuthorisationHolderData>();
                cfg.CreateMap<SerializableCdsContainerData, ICdsContainerData>();
                cfg.CreateMap<SerializableCdsDeclarationItemData, ICdsDeclarationItemData>();
                cfg.CreateMap<SerializableCdsCommodityAdditionalCodeData, ICdsCommodityAdditionalCodeData>();
                cfg.CreateMap<SerializableCdsProcedureCodeData, ICdsProcedureCodeData>();
                cfg.CreateMap<SerializableCdsFiscalReferenceData, ICdsFiscalReferenceData>();
                cfg.CreateMap<SerializableCdsGuaranteeData, ICdsGuaranteeData>();
                cfg.CreateMap<SerializableCdsPreviousDocumentData, ICdsPreviousDocumentData>();
                cfg.CreateMap<SerializableCdsSupplyChainActorData, ICdsSupplyChainActorData>();
                cfg.CreateMap<SerializableCdsValueBuildUpData, ICdsValueBuildUpData>();
                cfg.CreateMap<SerializableCdsAdditionsDeductions, ICdsAdditionsDeductionsData>();
                cfg.CreateMap<SerializableCdsPackageData, ICdsPackageData>();
                cfg.CreateMap<SerializableCdsAdditionalInformationData, ICdsAdditionalInformationData>();
                cfg.CreateMap<SerializableCdsDocumentCertificateAuthorisationReferenceData, ICdsDocumentCertificateAuthorisationReferenceData>();
                cfg.CreateMap<SerializableCdsTaxlineData, ICdsTaxlineData>();
                cfg.CreateMap<SerializableCdsDeclarationRoutingCountryData, ICdsDeclarationRoutingCountryData>();
                cfg.CreateMap<SerializableCdsDeclarationSealData, ICdsDeclarationSealData>();
                // Item-level and header-level additional information are two different
                // serializable sources that map onto the same interface.
                cfg.CreateMap<SerializableCdsHeaderAdditionalInformationData, ICdsAdditionalInformationData>();
                // The template interface is filled from the same serializable declaration.
                // DeclarationCreatedUsingApi is not mapped and keeps the destination's default
                // value.
                cfg.CreateMap<SerializableCdsDeclarationData, ICdsDeclarationTemplateData>()
                    .ForMember(x => x.DeclarationCreatedUsingApi, opt => opt.Ignore());
                // Templates are only mapped into; this configuration has no map from either
                // template interface back to a serializable type.
                cfg.CreateMap<SerializableCdsDeclarationItemData, ICdsDeclarationItemTemplateData>();

                // Interface-to-serializable direction, mirroring the pairs above so that a
                // declaration can make the round trip.
                cfg.CreateMap<ICdsDeclarationData, SerializableCdsDeclarationData>();
                cfg.CreateMap <ICdsDeclarationPartyData, SerializableCdsDeclarationPartyData>();
                cfg.CreateMap <ICdsAuthorisationHolderData, SerializableCdsAuthorisationHolderData>();
                cfg.CreateMap <ICdsContainerData, SerializableCdsContainerData>();
                cfg.CreateMap <ICdsDeclarationItemData, SerializableCdsDeclarationItemData>();
                cfg.CreateMap <ICdsCommodityAdditionalCodeData, SerializableCdsCommodityAdditionalCodeData>();
                cfg.CreateMap <ICdsProcedureCodeData, SerializableCdsProcedureCodeData>();
                cfg.CreateMap <ICdsFiscalReferenceData, SerializableCdsFiscalReferenceData>();
                cfg.CreateMap <ICdsGuaranteeData, SerializableCdsGuaranteeData>();
                cfg.CreateMap <ICdsPreviousDocumentData, SerializableCdsPreviousDocumentData>();
                cfg.CreateMap <ICdsSupplyChainActorData, SerializableCdsSupplyChainActorData>();
                cfg.CreateMap <ICdsValueBuildUpData, SerializableCdsValueBuildUpData>();
                cfg.CreateMap <ICdsAdditionsDeductionsData, SerializableCdsAdditionsDeductions>();
                cfg.CreateMap <ICdsPackageData, SerializableCdsPackageData>();
                cfg.CreateMap <ICdsAdditionalInformationData, SerializableCdsAdditionalInformationData>();
                cfg.CreateMap <ICdsDocumentCertificateAuthorisationReferenceData, SerializableCdsDocumentCertificateAuthorisationReferenceData>();
                cfg.CreateMap<ICdsTaxlineData, SerializableCdsTaxlineData>();
                cfg.CreateMap<ICdsDeclarationRoutingCountryData, SerializableCdsDeclarationRoutingCountryData>();
                cfg.CreateMap<ICdsDeclarationSealData, SerializableCdsDeclarationSealData>();
                // ICdsAdditionalInformationData has maps to both the item-level and the
                // header-level serializable type, so the destination type the caller asks for
                // decides which map runs.
                cfg.CreateMap<ICdsAdditionalInformationData, SerializableCdsHeaderAdditionalInformationData>();

            });
            // The set of pairs is fixed once the configuration is built, so adding a type means
            // editing the lambda above.
            m_Mapper = config.CreateMapper();
        }

        public IMapper GetMapper()
        {
            // Returns the shared instance rather than creating a new mapper.
            return m_Mapper;
        }
    }

}
