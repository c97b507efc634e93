using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public static class ExtensionMethods
    {
        #region To Domain

        /// <summary>
        /// Copies the scalar fields first, then maps each nested object. movement must not be null,
        /// because its members are read without checks. A null party or place becomes an empty
        /// provider entity, so the domain side gets an object rather than null.
        /// </summary>
        public static ICtcMovement ToDomain(this HeliosResponse.Movement movement, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICtcMovement>();

            MapSimpleProperties(result, movement);

            result.Consignee = movement.Consignee?.ToDomain(domainEntitiesProvider) ?? domainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
            result.Consignor = movement.Consignor?.ToDomain(domainEntitiesProvider) ?? domainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
            result.Customer = movement.Customer?.ToDomain(domainEntitiesProvider) ?? domainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
            result.PlaceOfLoading = movement.PlaceOfLoading?.ToDomain(domainEntitiesProvider) ?? domainEntitiesProvider.CreateSequoiaEntity<ICtcPlaceOfLoading>();
            // The fallback for the unloading place is an ICtcPlaceOfLoading entity, the same type
            // used for the loading place.
            result.PlaceOfUnLoading = movement.PlaceOfUnloading?.ToDomain(domainEntitiesProvider) ?? domainEntitiesProvider.CreateSequoiaEntity<ICtcPlaceOfLoading>();
            // There is no null-conditional here because the list overload is an extension method:
            // it is called even when ExternalReferences is null, and it turns that case into an
            // empty list itself.
            result.ExternalReferences = movement.ExternalReferences.ToDomain(domainEntitiesProvider);

            return result;
        }

        /// <summary>
        /// Creates a domain reference from the provider for each contract reference and copies Code
        /// and Reference. A null input makes the Select chain yield null, which is then replaced
        /// below, so both null and empty inputs return an empty list.
        /// </summary>
        public static IList<ICtcMovementExternalReference> ToDomain(this IList<HeliosResponse.MovementExternalReference> from, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = from?.Select(x =>
            {
                var model = domainEntitiesProvider.CreateSequoiaEntity<ICtcMovementExternalReference>();
                model.Code = x.Code;
                model.Reference = x.Reference;

                return model;
            })
                .ToList();

            if (result == null)
            {
                result = new List<ICtcMovementExternalReference>();
            }

            return result;
        }

        /// <summary>
        /// from must not be null; the movement mapper guards each place with ?. before calling
        /// this.
        /// </summary>
        public static ICtcPlaceOfLoading ToDomain(this HeliosResponse.Place from, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICtcPlaceOfLoading>();
            result.Location = from.Location;
            result.Country = from.Country;
            result.UNLocode = from.UNLocode;
            return result;
        }

        /// <summary>
        /// Copies the address and identity fields. A missing ContactDetails is replaced by an empty
        /// provider contact entity.
        /// </summary>
        public static ICtcParty ToDomain(this HeliosResponse.CtcMovementParty from, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
            result.City = from.City;
            result.Country = from.Country;
            result.TradersIdentityNumber = from.TradersIdentityNumber;
            result.Name = from.Name;
            result.PostCode = from.PostCode;
            result.Street = from.Street;
            result.ShortCode = from.ShortCode;
            result.ContactDetails = from.ContactDetails?.ToDomain(domainEntitiesProvider) ?? domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
            return result;
        }

        public static ICtcContactPerson ToDomain(this HeliosResponse.ContactDetails from, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
            result.ContactEmail = from.ContactEmail;
            result.ContactName = from.ContactName;
            result.ContactPhoneNumber = from.ContactPhoneNumber;
            return result;
        }

        /// <summary>
        /// Touches no nested objects. Calling it on an existing domain movement updates only the
        /// scalars and leaves parties, places and references as they were.
        /// </summary>
        public static void MapSimpleProperties(ICtcMovement domain, HeliosResponse.Movement movement)
        {
            domain.MovementType = MapType(movement);
            domain.LocalReferenceNumber = movement.LocalReferenceNumber;
            domain.TraderReference = movement.TraderReference;
            domain.MovementReferenceNumber = movement.MovementReferenceNumber;
            domain.TransportType = movement.TransportType;
            domain.TransportIdentity = movement.TransportId;
            domain.TransportDateTime = movement.TransportDate;
            domain.TransportCountry = movement.TransportCountry;
            domain.StatusText = movement.StatusText;
            domain.StatusCode = movement.StatusCode;
            domain.StatusDateTime = movement.StatusTimeUtc;
            domain.CreatedBy = movement.CreatedBy;
            domain.ModifiedBy = movement.ModifiedBy;
            domain.IsFallbackProcedure = movement.IsFallbackProcedure;
            domain.FinalisedDateTime = movement.FinalisedDateTimeUtc;
        }
        #endregion

        #region To Helios

        public static HeliosResponse.Movement ToHeliosContract(this ICtcMovement movement)
        {
            var result = new HeliosResponse.Movement();
            MapSimpleHeliosContractProperties(result, movement);

            result.Consignee = movement.Consignee?.ToHeliosContract();
            result.Consignor = movement.Consignor?.ToHeliosContract();
            result.Customer = movement.Customer?.ToHeliosContract();
            result.PlaceOfLoading = movement.PlaceOfLoading?.ToHeliosContract();
            result.PlaceOfUnloading = movement.PlaceOfUnLoading?.ToHeliosContract();
            result.ExternalReferences = movement.ExternalReferences.ToHeliosContract();

            return result;
        }

        /// <summary>
        /// Status text, status code, status time and finalised time are not written here, so any
        /// values already on movement are kept.
        /// </summary>
        public static void MapSimpleHeliosContractProperties(HeliosResponse.Movement movement, ICtcMovement domain)
        {
            movement.MovementReferenceNumber = domain.MovementReferenceNumber;
            movement.TraderReference = domain.TraderReference;
            movement.LocalReferenceNumber = domain.LocalReferenceNumber;
            movement.TransportId = domain.TransportIdentity;
            // DeclaredAndArrived sets both flags, Arrival sets only IsArrival and Declaration sets
            // only IsDeparture. Any other value sets neither flag, and MapType reads that back as
            // Declaration.
            movement.IsArrival = (domain.MovementType == CtcMovementType.DeclaredAndArrived || domain.MovementType == CtcMovementType.Arrival);
            movement.IsDeparture = (domain.MovementType == CtcMovementType.DeclaredAndArrived || domain.MovementType == CtcMovementType.Declaration);
            movement.TransportCountry = domain.TransportCountry;
            movement.TransportType = domain.TransportType;
            movement.CreatedBy = domain.CreatedBy;
            movement.ModifiedBy = domain.ModifiedBy;
            movement.IsFallbackProcedure = domain.IsFallbackProcedure;

            // TransportDate is assigned only when a domain date exists. SpecifyKind changes only
            // the Kind label and does not shift the clock time, so 10:00 stays 10:00.
            if (domain.TransportDateTime.HasValue)
            {
                movement.TransportDate = DateTime.SpecifyKind(domain.TransportDateTime.Value, DateTimeKind.Local);
            }
        }

        /// <summary>
        /// A null list yields null and an empty list yields an empty list. Each element becomes a
        /// new contract reference with the same Code and Reference.
        /// </summary>
        public static IList<HeliosResponse.MovementExternalReference> ToHeliosContract(this IList<ICtcMovementExternalReference> from)
        {
            return from?.Select(x => new HeliosResponse.MovementExternalReference() { Code = x.Code, Reference = x.Reference })
                .ToList();
        }

        public static HeliosResponse.Place ToHeliosContract(this ICtcPlaceOfLoading from)
        {
            return new HeliosResponse.Place()
            {
                Country = from.Country,
                Location = from.Location,
                UNLocode = from.UNLocode
            };
        }

        /// <summary>
        /// ContactDetails is mapped only when present and left null otherwise.
        /// </summary>
        public static HeliosResponse.CtcMovementParty ToHeliosContract(this ICtcParty from)
        {
            var result = new HeliosResponse.CtcMovementParty()
            {
                City = from.City,
                Country = from.Country,
                TradersIdentityNumber = from.TradersIdentityNumber,
                Name = from.Name,
                PostCode = from.PostCode,
                Street = from.Street,
                ShortCode = from.ShortCode,
                ContactDetails = from.ContactDetails?.ToHeliosContract()
            };

            return result;
        }

        public static HeliosResponse.ContactDetails ToHeliosContract(this ICtcContactPerson from)
        {
            var result = new HeliosResponse.ContactDetails()
            {
                ContactEmail = from.ContactEmail,
                ContactName = from.ContactName,
                ContactPhoneNumber = from.ContactPhoneNumber
            };

            return result;
        }
        #endregion

        #region Helpers
        /// <summary>
        /// When both flags are true the result is DeclaredAndArrived. When IsArrival is false the
        /// result is Declaration whatever IsDeparture holds, so both flags false also gives
        /// Declaration. IsArrival alone gives Arrival.
        /// </summary>
        private static CtcMovementType MapType(HeliosResponse.Movement movement)
        {
            if (movement.IsArrival && movement.IsDeparture)
            {
                return CtcMovementType.DeclaredAndArrived;
            }

            if (!movement.IsArrival)
            {
                return CtcMovementType.Declaration;
            }

            return CtcMovementType.Arrival;
        }
        #endregion
    }
}
