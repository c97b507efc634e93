namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    using Sequoia = CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

    public static class SafetyAndSecurityDeclarationItemDtoMapper
    {
        #region "To Dto"

        public static Dto.SafetyAndSecurity.SafetyAndSecurityDeclarationItemDto ToDto(this Sequoia.ISafetyAndSecurityDeclarationItem domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // The nested calls are extension methods, so they are invoked even when a nested value
            // is null; the outcome then depends on that type's mapper, and the list mappers in
            // this folder return an empty list rather than null.
            var publicDto = new Dto.SafetyAndSecurity.SafetyAndSecurityDeclarationItemDto
            {
                ItemNumber = domainObject.ItemNumber, 
                GoodsDescription = domainObject.GoodsDescription, 
                GrossMass = domainObject.GrossMass, 
                TransportChargesMethodOfPayment = domainObject.TransportChargesMethodOfPayment, 
                CommercialReferenceNumber = domainObject.CommercialReferenceNumber, 
                DangerousGoodsCode = domainObject.DangerousGoodsCode, 
                PlaceOfLoading = domainObject.PlaceOfLoading, 
                PlaceOfUnloading = domainObject.PlaceOfUnloading, 
                ProducedDocuments = domainObject.ProducedDocuments.ToDto(), 
                SpecialMentions = domainObject.SpecialMentions.ToDto(), 
                Consignor = domainObject.Consignor.ToDto(), 
                CommodityCode = domainObject.CommodityCode, 
                Consignee = domainObject.Consignee.ToDto(), 
                Containers = domainObject.Containers.ToDto(), 
                Packages = domainObject.Packages.ToDto(), 
                NotifyParty = domainObject.NotifyParty.ToDto() 
            };

            return publicDto;
        }

        #endregion

        #region "To Domain"

        public static Sequoia.ISafetyAndSecurityDeclarationItem ToDomain(this Dto.SafetyAndSecurity.SafetyAndSecurityDeclarationItemDto publicDto, Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            
            // Scalars are assigned before the nested structures, but no assignment here reads
            // another, so the order has no effect on the result.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<Sequoia.ISafetyAndSecurityDeclarationItem>();

            domainObject.ItemNumber = publicDto.ItemNumber;
            domainObject.GoodsDescription = publicDto.GoodsDescription;
            domainObject.GrossMass = publicDto.GrossMass;
            domainObject.TransportChargesMethodOfPayment = publicDto.TransportChargesMethodOfPayment;
            domainObject.CommercialReferenceNumber = publicDto.CommercialReferenceNumber;
            domainObject.DangerousGoodsCode = publicDto.DangerousGoodsCode;
            domainObject.PlaceOfLoading = publicDto.PlaceOfLoading;
            domainObject.PlaceOfUnloading = publicDto.PlaceOfUnloading;
            domainObject.ProducedDocuments = publicDto.ProducedDocuments.ToDomain(domainEntitiesProvider);
            domainObject.SpecialMentions = publicDto.SpecialMentions.ToDomain(domainEntitiesProvider);
            domainObject.Consignor = publicDto.Consignor.ToDomain(domainEntitiesProvider);
            domainObject.CommodityCode = publicDto.CommodityCode;
            domainObject.Consignee = publicDto.Consignee.ToDomain(domainEntitiesProvider);
            domainObject.Containers = publicDto.Containers.ToDomain(domainEntitiesProvider);
            domainObject.Packages = publicDto.Packages.ToDomain(domainEntitiesProvider);
            domainObject.NotifyParty = publicDto.NotifyParty.ToDomain(domainEntitiesProvider);

            return domainObject;
        }

        #endregion

    }
}
