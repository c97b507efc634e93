#region MyRegion Helios Mappers

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Converts whole routing-country lists in both directions. A list of three countries yields
    /// three results in the same order.
    /// </summary>
    public static class SafetyAndSecurityRoutingCountryHeliosDtoListMapper
    {
        /// <summary>
        /// A null list and an empty list both produce null, not an empty list, so callers cannot
        /// tell them apart and must null-check the result before enumerating it.
        /// </summary>
        public static List<SafetyAndSecurityRoutingCountryHeliosDto> ToHeliosContract(this List<ISafetyAndSecurityRoutingCountry> domainList)
        {
            // The null test must come first. The || short-circuits, so Any() is never called on a
            // null list, where it would throw ArgumentNullException.
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var publicDtoList = new List<SafetyAndSecurityRoutingCountryHeliosDto>();
            foreach (var domain in domainList)
            {
                // The element type is ISafetyAndSecurityRoutingCountry, so this binds to the
                // single-item extension below. A null element is not skipped: it becomes a null
                // entry in the result.
                publicDtoList.Add(domain.ToHeliosContract());
            }

            return publicDtoList;
        }

        /// <summary>
        /// The provider is used only by the per-item mapper. It is not touched when the list is
        /// null, empty or holds only null DTOs, so a missing provider goes unnoticed in those
        /// cases.
        /// </summary>
        public static List<ISafetyAndSecurityRoutingCountry> ToDomain(this List<SafetyAndSecurityRoutingCountryHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainList = new List<ISafetyAndSecurityRoutingCountry>();
            foreach (var heliosDto in publicDtoList)
            {
                // Each non-null DTO gets its own newly created entity from the provider. Null DTOs
                // add null entries, so the output count matches the input count.
                domainList.Add(heliosDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

    /// <summary>
    /// The routing-country DTO and entity carry a single field, Country, which is the only thing
    /// copied in either direction.
    /// </summary>
    public static class SafetyAndSecurityRoutingCountryHeliosDtoMapper
    {
        /// <summary>
        /// A null entity maps to a null DTO rather than an empty one. This is the base case that
        /// lets the list mapper pass null elements through.
        /// </summary>
        public static SafetyAndSecurityRoutingCountryHeliosDto ToHeliosContract(this ISafetyAndSecurityRoutingCountry domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new SafetyAndSecurityRoutingCountryHeliosDto
                {
                    Country = domainObject.Country
                };
        }

        /// <summary>
        /// The null check runs before the provider is called, so a null DTO creates no entity and
        /// returns null.
        /// </summary>
        public static ISafetyAndSecurityRoutingCountry ToDomain(this SafetyAndSecurityRoutingCountryHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // Entities are created through the provider because only the interface type is known
            // here. The entity must exist before Country can be assigned.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityRoutingCountry>();
            domainObject.Country = publicDto.Country;

            return domainObject;
        }
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Applies the same contract as the routing-country list mapper to seals: null or empty input
    /// gives null, and null elements stay null in place.
    /// </summary>
    public static class SafetyAndSecuritySealHeliosDtoListMapper
    {
        public static List<SafetyAndSecuritySealHeliosDto> ToHeliosContract(this List<ISafetyAndSecuritySeal> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var publicDtoList = new List<SafetyAndSecuritySealHeliosDto>();
            foreach (var domain in domainList)
            {
                // Binds to the ISafetyAndSecuritySeal single-item extension below because of the
                // element type.
                publicDtoList.Add(domain.ToHeliosContract());
            }

            return publicDtoList;
        }

        public static List<ISafetyAndSecuritySeal> ToDomain(this List<SafetyAndSecuritySealHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainList = new List<ISafetyAndSecuritySeal>();
            foreach (var heliosDto in publicDtoList)
            {
                // Each DTO becomes a separate provider-created seal entity, in input order.
                domainList.Add(heliosDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

    /// <summary>
    /// Seals carry only IdentificationNumber, so each direction is a one-field copy guarded by a
    /// null check.
    /// </summary>
    public static class SafetyAndSecuritySealHeliosDtoMapper
    {
        public static SafetyAndSecuritySealHeliosDto ToHeliosContract(this ISafetyAndSecuritySeal domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new SafetyAndSecuritySealHeliosDto
                {
                    IdentificationNumber = domainObject.IdentificationNumber
                };
        }

        /// <summary>
        /// Returns null for a null DTO without creating an entity, matching the other
        /// safety-and-security mappers.
        /// </summary>
        public static ISafetyAndSecuritySeal ToDomain(this SafetyAndSecuritySealHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecuritySeal>();
            domainObject.IdentificationNumber = publicDto.IdentificationNumber;

            return domainObject;
        }
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Converts special-mention lists. Null or empty input gives null, and each element goes
    /// through the single-item mapper below.
    /// </summary>
    public static class SafetyAndSecuritySpecialMentionHeliosDtoListMapper
    {
        public static List<SafetyAndSecuritySpecialMentionHeliosDto> ToHeliosContract(this List<ISafetyAndSecuritySpecialMention> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var publicDtoList = new List<SafetyAndSecuritySpecialMentionHeliosDto>();
            foreach (var domain in domainList)
            {
                // A null special mention in the list becomes a null DTO at the same position.
                publicDtoList.Add(domain.ToHeliosContract());
            }

            return publicDtoList;
        }

        public static List<ISafetyAndSecuritySpecialMention> ToDomain(this List<SafetyAndSecuritySpecialMentionHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainList = new List<ISafetyAndSecuritySpecialMention>();
            foreach (var heliosDto in publicDtoList)
            {
                // Each non-null DTO becomes its own provider-created entity.
                domainList.Add(heliosDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

    /// <summary>
    /// Special mentions map only AdditionalInformationCoded. The value is assigned as-is, with no
    /// decoding or validation.
    /// </summary>
    public static class SafetyAndSecuritySpecialMentionHeliosDtoMapper
    {
        public static SafetyAndSecuritySpecialMentionHeliosDto ToHeliosContract(this ISafetyAndSecuritySpecialMention domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new SafetyAndSecuritySpecialMentionHeliosDto
                {
                    AdditionalInformationCoded = domainObject.AdditionalInformationCoded
                };
        }

        /// <summary>
        /// A null DTO yields null before the provider is used.
        /// </summary>
        public static ISafetyAndSecuritySpecialMention ToDomain(this SafetyAndSecuritySpecialMentionHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecuritySpecialMention>();
            domainObject.AdditionalInformationCoded = publicDto.AdditionalInformationCoded;

            return domainObject;
        }
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Converts transport-at-border lists with the same null-or-empty-to-null rule as the other
    /// safety-and-security list mappers.
    /// </summary>
    public static class SafetyAndSecurityTransportAtBorderHeliosDtoListMapper
    {
        public static List<SafetyAndSecurityTransportAtBorderHeliosDto> ToHeliosContract(this List<ISafetyAndSecurityTransportAtBorder> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var publicDtoList = new List<SafetyAndSecurityTransportAtBorderHeliosDto>();
            foreach (var domain in domainList)
            {
                // Delegates each element, so null elements become null DTOs rather than being
                // dropped.
                publicDtoList.Add(domain.ToHeliosContract());
            }

            return publicDtoList;
        }

        public static List<ISafetyAndSecurityTransportAtBorder> ToDomain(this List<SafetyAndSecurityTransportAtBorderHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainList = new List<ISafetyAndSecurityTransportAtBorder>();
            foreach (var heliosDto in publicDtoList)
            {
                domainList.Add(heliosDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;

    /// <summary>
    /// Transport-at-border items are the only safety-and-security kind here with two fields,
    /// Nationality and IdentificationNumber. Both are copied in each direction.
    /// </summary>
    public static class SafetyAndSecurityTransportAtBorderHeliosDtoMapper
    {
        public static SafetyAndSecurityTransportAtBorderHeliosDto ToHeliosContract(this ISafetyAndSecurityTransportAtBorder domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new SafetyAndSecurityTransportAtBorderHeliosDto
                {
                    Nationality = domainObject.Nationality,
                    IdentificationNumber = domainObject.IdentificationNumber
                };
        }

        /// <summary>
        /// Both fields are assigned after the entity is created. If a field is added to the DTO, it
        /// must be added here and in ToHeliosContract, or it is silently lost on a round trip.
        /// </summary>
        public static ISafetyAndSecurityTransportAtBorder ToDomain(this SafetyAndSecurityTransportAtBorderHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityTransportAtBorder>();
            domainObject.Nationality = publicDto.Nationality;
            domainObject.IdentificationNumber = publicDto.IdentificationNumber;

            return domainObject;
        }
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

    /// <summary>
    /// The contact-person mapper is asymmetric. Outbound, a null entity gives a null DTO; inbound,
    /// a null DTO gives a blank entity, so a null ContactPerson does not survive a round trip.
    /// </summary>
    public static class Ncts5ContactPersonHeliosDtoMapper
    {
        public static Ncts5ContactPersonHeliosDto ToHeliosContract(this ICtcContactPerson domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5ContactPersonHeliosDto
                {
                    ContactName = domainObject.ContactName,
                    ContactPhoneNumber = domainObject.ContactPhoneNumber,
                    ContactEmail = domainObject.ContactEmail
                };
        }

        /// <summary>
        /// The entity is created before the null test. A null DTO therefore returns a blank contact
        /// person, not null, and the provider is dereferenced even in that case.
        /// </summary>
        public static ICtcContactPerson ToDomain(this Ncts5ContactPersonHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
            if (publicDto == null)
            {
                return domainObject;
            }

            // Name, phone number and email are copied only when a DTO is present. Otherwise they
            // keep whatever defaults the created entity has.
            domainObject.ContactName = publicDto.ContactName;
            domainObject.ContactPhoneNumber = publicDto.ContactPhoneNumber;
            domainObject.ContactEmail = publicDto.ContactEmail;

            return domainObject;

        }
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provides only the inbound direction for message summaries. Unlike the other list mappers
    /// here, it never returns null for null or empty input.
    /// </summary>
    public static class Ncts5MessageSummaryHeliosDtoListMapper
    {
        public static List<ICtcMessageSummary> ToDomain(this List<Ncts5MessageSummaryHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The list is created before the check, so null or empty input returns an empty list.
            // Callers can enumerate the result without a null check.
            var domainList = new List<ICtcMessageSummary>();

            if (publicDtoList == null || !publicDtoList.Any())
            {
                return domainList;
            }

            foreach (var heliosDto in publicDtoList)
            {
                // A null DTO in the list becomes a blank entity rather than a null entry, because
                // the single-item mapper below does not return null.
                domainList.Add(heliosDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5;

    public static class Ncts5MessageSummaryHeliosDtoMapper
    {
        /// <summary>
        /// The entity is created first, so a null DTO still yields a non-null, unpopulated summary.
        /// The provider is used whatever the input.
        /// </summary>
        public static ICtcMessageSummary ToDomain(this Ncts5MessageSummaryHeliosDto publicHeliosDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcMessageSummary>();

            if (publicHeliosDto == null)
            {
                return domainObject;
            }

            // Six fields are copied, including MessageStatus and MessageStatusCode as separate
            // values and the UTC timestamp as-is.
            domainObject.MessageLogId = publicHeliosDto.MessageLogId;
            domainObject.MessageStatus = publicHeliosDto.MessageStatus;
            domainObject.MessageTimeUtc = publicHeliosDto.MessageTimeUtc;
            domainObject.MessageType = publicHeliosDto.MessageType;
            domainObject.SubmittedBy = publicHeliosDto.SubmittedBy;
            domainObject.MessageStatusCode = publicHeliosDto.MessageStatusCode;

            return domainObject;
        }
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5;

    /// <summary>
    /// Goods locations map many flat fields plus a nested contact person, which is handled by the
    /// contact-person mapper above.
    /// </summary>
    public static class Ncts5GoodsLocationHeliosDtoMapper
    {
        public static Ncts5GoodsLocationHeliosDto ToHeliosContract(this ICtcGoodsLocation domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // ContactPerson.ToHeliosContract() is an extension call, so it runs even when
            // ContactPerson is null and then returns a null DTO. The outer call still throws if
            // the entity itself is null, but that case returns early above.
            return new Ncts5GoodsLocationHeliosDto
                {
                    LocationType = domainObject.LocationType,
                    IdentificationQualifier = domainObject.IdentificationQualifier,
                    AuthorisationNumber = domainObject.AuthorisationNumber,
                    AdditionalIdentifier = domainObject.AdditionalIdentifier,
                    UNLocode = domainObject.UNLocode,
                    CustomsOfficeReferenceNumber = domainObject.CustomsOfficeReferenceNumber,
                    Latitude = domainObject.Latitude,
                    Longitude = domainObject.Longitude,
                    Eori = domainObject.Eori,
                    EconomicOperatorShortCode = domainObject.EconomicOperatorShortCode,
                    Name = domainObject.Name,
                    AddressStreet = domainObject.AddressStreet,
                    AddressPostCode = domainObject.AddressPostCode,
                    AddressCity = domainObject.AddressCity,
                    AddressCountry = domainObject.AddressCountry,
                    PostCodeAddressHouseNumber = domainObject.PostCodeAddressHouseNumber,
                    PostCodeAddressPostCode = domainObject.PostCodeAddressPostCode,
                    PostCodeAddressCountry = domainObject.PostCodeAddressCountry,
                    ContactPerson = domainObject.ContactPerson.ToHeliosContract()
                };
        }

        public static ICtcGoodsLocation ToDomain(this Ncts5GoodsLocationHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsLocation>();

            if (publicDto == null)
            {
                // A null DTO still gets an empty contact person, so code reading the entity can
                // access ContactPerson without checking it for null.
                domainObject.ContactPerson = domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
                return domainObject;
            }

            domainObject.LocationType = publicDto.LocationType;
            domainObject.IdentificationQualifier = publicDto.IdentificationQualifier;
            domainObject.AuthorisationNumber = publicDto.AuthorisationNumber;
            domainObject.AdditionalIdentifier = publicDto.AdditionalIdentifier;
            domainObject.UNLocode = publicDto.UNLocode;
            domainObject.CustomsOfficeReferenceNumber = publicDto.CustomsOfficeReferenceNumber;
            // Latitude and Longitude are copied directly, with no range check or format
            // conversion.
            domainObject.Latitude = publicDto.Latitude;
            domainObject.Longitude = publicDto.Longitude;
            domainObject.Eori = publicDto.Eori;
            domainObject.EconomicOperatorShortCode = publicDto.EconomicOperatorShortCode;
            domainObject.Name = publicDto.Name;
            domainObject.AddressStreet = publicDto.AddressStreet;
            domainObject.AddressPostCode = publicDto.AddressPostCode;
            domainObject.AddressCity = publicDto.AddressCity;
            domainObject.AddressCountry = publicDto.AddressCountry;
            domainObject.PostCodeAddressHouseNumber = publicDto.PostCodeAddressHouseNumber;
            domainObject.PostCodeAddressPostCode = publicDto.PostCodeAddressPostCode;
            domainObject.PostCodeAddressCountry = publicDto.PostCodeAddressCountry;
            // The provider is passed down so the nested contact person is created the same way as
            // its parent. A null nested DTO produces a blank contact person here.
            domainObject.ContactPerson = publicDto.ContactPerson.ToDomain(domainEntitiesProvider);

            return domainObject;
        }
    }
}

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Converts document lists for unloading remarks. It follows the null-or-empty-to-null rule of
    /// the safety-and-security lists, not the empty-list rule of the message-summary list.
    /// </summary>
    public static class Ncts5DocumentHeliosDtoListMapper
    {
        /// <summary>
        /// A null or empty list returns null. Otherwise every element is passed to the per-item
        /// ICtcDocument extension, in order.
        /// </summary>
        public static List<Ncts5DocumentHeliosDto> ToHeliosContract(this List<ICtcDocument> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return null;
            }

            var publicDtoList = new List<Ncts5DocumentHeliosDto>();
            foreach (var domain in domainList)
            {
                // Binds to the ToHeliosContract extension for ICtcDocument because of the element
                // type.
                publicDtoList.Add(domain.ToHeliosContract());
            }

            return publicDtoList;
        }

        /// <summary>
        /// Mirrors ToHeliosContract: a null or empty list gives null. Otherwise each DTO is mapped
        /// with the same provider, and the output has one entry per input.
        /// </summary>
        public static List<ICtcDocument> ToDomain(this List<Ncts5DocumentHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return null;
            }

            var domainList = new List<ICtcDocument>();
            foreach (var heliosDto in publicDtoList)
            {
                domainList.Add(heliosDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }
}

#endregion
