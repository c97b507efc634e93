/*
 * Maps a single declaration item between its domain entity and the gateway DTO, copying scalar
 * fields such as item number, goods description, gross mass and commodity code directly, and
 * handing each nested collection or party to its own mapper. Both directions cover the same
 * sixteen members, though nested lists that are empty may come back as null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    public static class SafetyAndSecurityDeclarationItemHeliosDtoMapper
    {
        public static SafetyAndSecurityDeclarationItemHeliosDto ToHeliosContract(this ISafetyAndSecurityDeclarationItem domainObject)
        {
            //Guard
            if (domainObject == null)
            {
                // The guard must come first because the initializer below reads members and calls
                // nested mappers on domainObject.
                return null;
            }

            // Containers uses the container list mapper, so an empty domain list produces a null
            // Containers on the DTO; the other nested members go through extension methods that
            // can be called on a null reference.
            return new SafetyAndSecurityDeclarationItemHeliosDto
                {
                    ItemNumber = domainObject.ItemNumber,
                    GoodsDescription = domainObject.GoodsDescription,
                    GrossMass = domainObject.GrossMass,
                    TransportChargesMethodOfPayment = domainObject.TransportChargesMethodOfPayment,
                    CommercialReferenceNumber = domainObject.CommercialReferenceNumber,
                    DangerousGoodsCode = domainObject.DangerousGoodsCode,
                    PlaceOfLoading = domainObject.PlaceOfLoading,
                    PlaceOfUnloading = domainObject.PlaceOfUnloading,
                    ProducedDocuments = domainObject.ProducedDocuments.ToHeliosContract(),
                    SpecialMentions = domainObject.SpecialMentions.ToHeliosContract(),
                    Consignor = domainObject.Consignor.ToHeliosContract(),
                    CommodityCode = domainObject.CommodityCode,
                    Consignee =   domainObject.Consignee.ToHeliosContract(),
                    Containers = domainObject.Containers.ToHeliosContract(),
                    Packages            =   domainObject.Packages.ToHeliosContract(),
                    NotifyParty          =   domainObject.NotifyParty.ToHeliosContract(),
                };            
        }

        public static ISafetyAndSecurityDeclarationItem ToDomain(this SafetyAndSecurityDeclarationItemHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // A null DTO returns null before the provider is used, so no empty item entity is
            // created.
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDeclarationItem>();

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
            domainObject.CommodityCode  = publicDto.CommodityCode ;
            domainObject.Consignee  =   publicDto.Consignee.ToDomain(domainEntitiesProvider);
            // A null or empty Containers list on the DTO becomes null here, not an empty list;
            // each container's Number is copied by the single container mapper.
            domainObject.Containers = publicDto.Containers.ToDomain(domainEntitiesProvider);
            domainObject.Packages  =   publicDto.Packages.ToDomain(domainEntitiesProvider);
            domainObject.NotifyParty      =   publicDto.NotifyParty.ToDomain(domainEntitiesProvider);           
            return domainObject;
        }
    }
}
