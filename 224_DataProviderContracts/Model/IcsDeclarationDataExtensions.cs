/*
 * Converts ICS domain entities into the flat data objects the data provider works with, replacing
 * each referenced party with just its associated account id. A declaration maps to declaration
 * data, and each of its house consignments maps to one entry through the house overload of ToData.
 * A template maps to template data, with its houses built by ToHouseConsignmentData instead. Both
 * house mappers read buyer and seller only for houses that carry a number. A separate ToDto copies
 * a few fields of a Helios paged template find result into the service's template find DTO.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using HeliosContracts =
    CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using IcsServiceDtos = CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.IcsDeclarationService.Model
{
    
    internal static class IcsDeclarationDataExtensions
    {

        /// <summary>
        /// Builds declaration data from a declaration. Each party id uses null-conditional access,
        /// so a missing representative or declarant yields a null id rather than an exception. The
        /// declaration itself must not be null, since Id is read directly.
        /// </summary>
        internal static IIcsDeclarationData ToData(
            this IIcsDeclaration declaration)
        {


            var resultData = new IcsDeclarationData
                             {
                                 IcsDeclarationId = declaration.Id,
                                 ReferenceUcr = declaration.
                                     UniqueConsignmentReference,
                                 LocalReferenceNumber = declaration.
                                     LocalReferenceNumber,
                                 MovementReferenceNumber = declaration.
                                     MovementReferenceNumber,
                                 RepresentativeId = declaration.Representative?.
                                                                AssociatedAccountId,
                                 DeclarantId = declaration.Declarant?.AssociatedAccountId,
                                 ModifiedByUserId = declaration.ModifiedByUserId
                             };

            // Status code and status time are written only when the nullable source has a value;
            // otherwise the data object keeps whatever its own initializer gives these properties.
            if (declaration.DeclarationStatus.HasValue)
            {
                resultData.StatusCode = declaration.DeclarationStatus.Value;
            }

            if(declaration.StatusDateTimeUtc.HasValue)
            {
                resultData.StatusDateTime = declaration.StatusDateTimeUtc.Value;
            }

            // All consignment-derived values are set only inside this block, so a declaration
            // without a consignment leaves consignor, consignee, carrier, transport document
            // reference and houses unassigned.
            if(declaration.Consignment != null)
            {

                resultData.ConsignorId = declaration.Consignment.Consignor?.
                                                     AssociatedAccountId;

                resultData.ConsigneeId = declaration.Consignment.Consignee?.
                                                     AssociatedAccountId;

                resultData.CarrierId = declaration.Consignment.Carrier?.
                                                   AssociatedAccountId;
                
                resultData.TransportDocumentReferenceNumber =
                    declaration.Consignment?.TransportDocumentReferenceNumber;

                // Houses is assigned only for a non-empty list: a null or empty HouseConsignments
                // leaves Houses untouched rather than setting an empty list. With three house
                // consignments, Houses gets three entries in the same order.
                if(declaration.Consignment.HouseConsignments != null
                   && declaration.Consignment.HouseConsignments.Any())
                {
                    resultData.Houses = declaration.Consignment.HouseConsignments.
                                                    Select(x => x.ToData()).
                                                    ToList();
                }
            }
            
            return resultData;

        }

        /// <summary>
        /// Maps one house consignment. The house number gates everything: a house with no number
        /// returns a data object with no number, buyer or seller set, even when its goods shipment
        /// names both parties.
        /// </summary>
        internal static IIcsDeclarationHouseData ToData(this IIcsHouseConsignment item)
        {
            var data = new IcsDeclarationHouseData();

            if(item.HouseNumber.HasValue)
            {
                data.HouseNumber = item.HouseNumber.Value;

                if(item.GoodsShipment != null)
                {
                    data.BuyerId = item.GoodsShipment.Buyer?.AssociatedAccountId;
                    data.SellerId = item.GoodsShipment.Seller?.AssociatedAccountId;
                }
            }

            return data;
        }

        /// <summary>
        /// Builds template data. Unlike the declaration mapper, every step from Declaration down is
        /// null-conditional, so a template without a declaration gets null account ids and null
        /// HouseData. An empty house list yields an empty HouseData list rather than null.
        /// </summary>
        internal static IIcsDeclarationTemplateData ToData(this IIcsDeclarationTemplate from)
        {
            var resultData = new IcsDeclarationTemplateData
                             {
                                 Name = from.Name,
                                 Description = from.Description,
                                 ConsigneeAccountId = from.Declaration?.Consignment?.
                                                           Consignee?.
                                                           AssociatedAccountId,
                                 CarrierAccountId = from.Declaration?.Consignment?.
                                                         Carrier?.
                                                         AssociatedAccountId,
                                 ConsignorAccountId = from.Declaration?.Consignment?.
                                                           Consignor?.
                                                           AssociatedAccountId,
                                 RepresentativeAccountId = from.Declaration?.
                                                                Representative?.
                                                                AssociatedAccountId,
                                 DeclarantAccountId = from.Declaration?.Declarant?.
                                                           AssociatedAccountId,
                                 HouseData = from.Declaration?.Consignment?.
                                                  HouseConsignments?.Select(x => x.
                                                           ToHouseConsignmentData()).
                                                           ToList()
                             };

            return resultData;
        }

        /// <summary>
        /// Applies the same house-number rule as the house ToData overload, but produces the
        /// template house type stored in HouseData.
        /// </summary>
        internal static IIcsDeclarationTemplateHouseData
            ToHouseConsignmentData(this IIcsHouseConsignment item)
        {
            var data = new IcsDeclarationTemplateHouseData();

            if (item.HouseNumber.HasValue)
            {
                data.HouseNumber = item.HouseNumber.Value;

                if (item.GoodsShipment != null)
                {
                    data.BuyerId = item.GoodsShipment.Buyer?.AssociatedAccountId;
                    data.SellerId = item.GoodsShipment.Seller?.AssociatedAccountId;
                }
            }

            return data;
        }


        /// <summary>
        /// Copies only CreatedBy, CreatedOn, Description and Name; no other member of the Helios
        /// result is carried into the DTO.
        /// </summary>
        internal static IcsServiceDtos.IcsDeclarationTemplateFindResultDto
            ToDto(
                this HeliosContracts.PagedFindIcsDeclarationTemplateResult
                    pagedFindIcsDeclarationTemplateResult)
        {
            return new IcsServiceDtos.IcsDeclarationTemplateFindResultDto
                                                 {
                                                     CreatedBy =
                                                         pagedFindIcsDeclarationTemplateResult
                                                             .CreatedBy,
                                                     CreatedOn =
                                                         pagedFindIcsDeclarationTemplateResult
                                                             .CreatedOn,
                                                     Description =
                                                         pagedFindIcsDeclarationTemplateResult
                                                             .Description,
                                                     Name =
                                                         pagedFindIcsDeclarationTemplateResult
                                                             .Name

                                                 };
        }
    }
}
