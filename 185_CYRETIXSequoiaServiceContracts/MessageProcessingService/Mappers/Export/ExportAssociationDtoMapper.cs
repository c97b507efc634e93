/*
 * Converts between the export association contract and its domain interface by creating the target
 * object and copying properties across with ValueInjecter.
 */
namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.Mappers.Export
{
    using Common.Domain.Entities.Export;
    using Common.Domain.Factories;
    using Dto.Export;
    using Omu.ValueInjecter;

    public static class ExportAssociationDtoMapper
    {
        public static IExportAssociation ToDomain(this ExportAssociationDto exportAssociationDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider supplies the concrete entity, because this code only knows the
            // interface.
            var exportAssociation = domainEntitiesProvider.CreateSequoiaEntity<IExportAssociation>();
            // InjectFrom copies properties whose names and types match on both sides. Properties
            // with no match keep their defaults.
            exportAssociation.InjectFrom(exportAssociationDto);

            return exportAssociation;
        }

        public static ExportAssociationDto ToDto(this IExportAssociation exportAssociation)
        {
            // The contract is created here, so this direction does not use the provider.
            var exportAssociationDto = new ExportAssociationDto();
            exportAssociationDto.InjectFrom(exportAssociation);

            return exportAssociationDto;
        }
    }
}
