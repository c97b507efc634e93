/*
 * Converts CTC domain entities (movements, declarations, arrivals, unloading remarks and their
 * templates) into data-layer model classes, and paged template search results into service DTOs.
 * One method goes the other way and builds a movement entity from stored data. Each conversion
 * copies scalar fields and reduces every party to its associated account id. Null-conditional
 * chains make a missing party or consignment give a null id instead of an exception. Declarations
 * and declaration templates both map house consignments through MapHouseConsignmentData, so a
 * change there affects both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.CtcService.Model;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.CtcService
{
    internal static class ExtensionMethods
    {
        #region CtcMovement

        /// <summary>
        /// Copies the trader reference, the fallback settings and the consignee, consignor and
        /// customer account ids. A missing party gives a null id. CtcMovementId is not assigned
        /// here.
        /// </summary>
        internal static ICtcMovementData ToData(this ICtcMovement movement)
        {
            var movementData = new CtcMovementData();
            movementData.TraderReference = movement.TraderReference;
            movementData.ConsigneeAccountId = movement.Consignee?.AssociatedAccountId;
            movementData.ConsignorAccountId = movement.Consignor?.AssociatedAccountId;
            movementData.CustomerAccountId = movement.Customer?.AssociatedAccountId;
            movementData.IsFallbackProcedure = movement.IsFallbackProcedure;
            movementData.AssociatedFallbackProfileName = movement.AssociatedFallbackProfileName;
            return movementData;
        }

        /// <summary>
        /// Asks the provider for a movement entity keyed by the stored CtcMovementId, then copies
        /// the stored values onto it. Account ids are written only onto parties the created entity
        /// already has. If it has no Consignee, the stored ConsigneeAccountId is dropped and no
        /// party is created. A null stored id is written as null and clears what the entity held.
        /// </summary>
        internal static ICtcMovement ToDomain(this ICtcMovementData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcMovement>(data.CtcMovementId);
            if (domain.Consignee != null)
            {
                domain.Consignee.AssociatedAccountId = data.ConsigneeAccountId;
            }
            if (domain.Consignor != null)
            {
                domain.Consignor.AssociatedAccountId = data.ConsignorAccountId;
            }
            if (domain.Customer != null)
            {
                domain.Customer.AssociatedAccountId = data.CustomerAccountId;
            }
            domain.TraderReference = data.TraderReference;
            domain.IsFallbackProcedure = data.IsFallbackProcedure;
            domain.AssociatedFallbackProfileName = data.AssociatedFallbackProfileName;
            return domain;
        }

        #endregion

        #region CtcDeclaration

        /// <summary>
        /// The holder of the transit procedure is read from the TIR holder's PartyInformation,
        /// while TirHolderAccountId is the TIR holder's own account id, so the two can differ.
        /// Consignee, consignor and carrier come from Consignment and are all null when it is
        /// absent.
        /// </summary>
        internal static ICtcDeclarationData ToData(this ICtcDeclaration declaration)
        {
            ICtcDeclarationData ctcDeclarationData = new CtcDeclarationData();
            ctcDeclarationData.TraderReference = declaration.TraderReference;
            ctcDeclarationData.LocalReferenceNumber = declaration.LocalReferenceNumber;
            ctcDeclarationData.HolderOfTransitProcedureAccountId = declaration.TirHolder?.PartyInformation?.AssociatedAccountId;
            ctcDeclarationData.RepresentativeAccountId = declaration.Representative?.AssociatedAccountId;
            ctcDeclarationData.TirHolderAccountId = declaration.TirHolder?.AssociatedAccountId;
            ctcDeclarationData.ConsigneeAccountId = declaration.Consignment?.Consignee?.AssociatedAccountId;
            ctcDeclarationData.ConsignorAccountId = declaration.Consignment?.Consignor?.AssociatedAccountId;
            ctcDeclarationData.CarrierAccountId = declaration.Consignment?.CarrierAccountId;

            // The list is always created, so a declaration with no house consignments yields an
            // empty list. HouseConsignments must not be null, since the loop enumerates it without
            // a check.
            ctcDeclarationData.HouseConsignments = new List<ICtcDeclarationHouseData>();
            foreach (var houseConsignment in declaration.HouseConsignments)
            {
                ctcDeclarationData.HouseConsignments.Add(MapHouseConsignmentData(houseConsignment));
            }
            return ctcDeclarationData;
        }

        /// <summary>
        /// Reads every party from the wrapped DeclarationTemplate. A null template or null
        /// HouseConsignments leaves HouseConsignments null, whereas the declaration version gives
        /// an empty list.
        /// </summary>
        internal static ICtcDeclarationTemplateData ToData(this ICtcDeclarationTemplate from)
        {
            var dto = new CtcDeclarationTemplateData()
                          {
                              Name = from.Name,
                              ConsigneeAccountId = from.DeclarationTemplate?.Consignment?.Consignee?.AssociatedAccountId,
                              CarrierAccountId = from.DeclarationTemplate?.Consignment?.CarrierAccountId,
                              ConsignorAccountId = from.DeclarationTemplate?.Consignment?.Consignor?.AssociatedAccountId,
                              HolderOfTransitProcedureAccountId = from.DeclarationTemplate?.TirHolder?.PartyInformation?.AssociatedAccountId,
                              RepresentativeAccountId = from.DeclarationTemplate?.Representative?.AssociatedAccountId,
                              TirHolderAccountId = from.DeclarationTemplate?.TirHolder?.AssociatedAccountId,
                              HouseConsignments = from.DeclarationTemplate?.HouseConsignments?.Select(x => MapHouseConsignmentData(x)).ToList()
                          };
            return dto;
        }

        #endregion

        #region ICtcArrival
        /// <summary>
        /// Copies only the trader reference, movement reference number and destination trader. The
        /// arrival id and modification fields stay unset.
        /// </summary>
        internal static ICtcArrivalData ToData(this ICtcArrival arrival)
        {
            var arrivalData = new CtcArrivalData();
            arrivalData.TraderReference = arrival.TraderReference;
            arrivalData.MovementReferenceNumber = arrival.MovementReferenceNumber;
            arrivalData.DestinationTraderId = arrival.DestinationTraderId;
            return arrivalData;
        }

        /// <summary>
        /// EconomicOperatorId comes from the goods location's account id. It and
        /// DestinationTraderId are null when there is no ArrivalTemplate.
        /// </summary>
        internal static ICtcArrivalTemplateData ToData(this ICtcArrivalTemplate from)
        {
            var dto = new CtcArrivalTemplateData()
            {
                Name = from.Name,
                DestinationTraderId = from.ArrivalTemplate?.DestinationTraderId,
                EconomicOperatorId = from.ArrivalTemplate?.GoodsLocation?.AssociatedAccountId
            };
            return dto;
        }
        #endregion

        #region CtcUnloadingRemarks

        /// <summary>
        /// Unlike the other ToData methods, this one carries Id and ModifiedOn across and renames
        /// TraderAtDestinationId to DestinationTraderId. ModifiedBy is not set.
        /// </summary>
        internal static ICtcUnloadingRemarksData ToData(this ICtcUnloadingRemarks domain)
        {
            var dto = new CtcUnloadingRemarksData();
            dto.CtcUnloadingRemarksId = domain.Id;
            dto.MovementReferenceNumber = domain.MovementReferenceNumber;
            dto.TraderReference = domain.TraderReference;
            dto.DestinationTraderId = domain.TraderAtDestinationId;
            dto.ModifiedOn = domain.ModifiedOn;
            return dto;
        }

        #endregion

        /// <summary>
        /// Fields are copied only when present: a missing SequenceNumber leaves HouseNumber at 0,
        /// and null or empty Items leave HouseConsignmentItems null. Each item keeps only
        /// DeclarationGoodsItemNumber. Example: SequenceNumber 3, a consignor, no consignee and
        /// items numbered 1 and 2 give HouseNumber 3, a consignor id, a null consignee id and two
        /// items numbered 1 and 2.
        /// </summary>
        internal static ICtcDeclarationHouseData MapHouseConsignmentData(this ICtcHouseConsignment declarationHouseConsignment)
        {
            var houseConsignmentData = new CtcDeclarationHouseData();
            if (declarationHouseConsignment.Consignee?.AssociatedAccountId != null)
            {
                houseConsignmentData.ConsigneeAccountId = declarationHouseConsignment.Consignee.AssociatedAccountId.Value;
            }
            if (declarationHouseConsignment.Consignor?.AssociatedAccountId != null)
            {
                houseConsignmentData.ConsignorAccountId = declarationHouseConsignment.Consignor.AssociatedAccountId.Value;
            }
            if (declarationHouseConsignment.SequenceNumber != null)
            {
                houseConsignmentData.HouseNumber = declarationHouseConsignment.SequenceNumber.Value;
            }
            if (declarationHouseConsignment.Items != null && declarationHouseConsignment.Items.Any())
            {
                houseConsignmentData.HouseConsignmentItems = new List<ICtcHouseConsignmentItemData>();
                foreach (var houseConsignmentItem in declarationHouseConsignment.Items)
                {
                    var householdConsignmentItemData = new CtcHouseConsignmentItemData();
                    householdConsignmentItemData.DeclarationGoodsItemNumber = houseConsignmentItem.DeclarationGoodsItemNumber;
                    houseConsignmentData.HouseConsignmentItems.Add(householdConsignmentItemData);
                }
            }
            return houseConsignmentData;
        }

        /// <summary>
        /// Writes house data onto an existing domain house consignment and skips null ids, so they
        /// never clear a value already held. When an id is present, the matching Consignee or
        /// Consignor must exist because it is dereferenced directly. House number and items are not
        /// copied back.
        /// </summary>
        internal static void CtcHouseDataToDomain(ICtcDeclarationHouseData ctcDeclarationHouseData, ICtcHouseConsignment domain)
        {
            if (ctcDeclarationHouseData.ConsigneeAccountId != null)
            {
                domain.Consignee.AssociatedAccountId = ctcDeclarationHouseData.ConsigneeAccountId;
            }
            if (ctcDeclarationHouseData.ConsignorAccountId != null)
            {
                domain.Consignor.AssociatedAccountId = ctcDeclarationHouseData.ConsignorAccountId;
            }
        }

        /// <summary>
        /// Copies the five summary fields of a declaration template search result into the DTO.
        /// </summary>
        internal static CtcDeclarationTemplateFindResultDto ToDto(this PagedDeclarationTemplateResult pagedDeclarationTemplateResult)
        {
            var dto = new CtcDeclarationTemplateFindResultDto
                          {
                              CreatedBy = pagedDeclarationTemplateResult.CreatedBy,
                              CreatedOn = pagedDeclarationTemplateResult.CreatedOn,
                              Description = pagedDeclarationTemplateResult.Description,
                              Name = pagedDeclarationTemplateResult.Name,
                              Type = pagedDeclarationTemplateResult.Type
                          };
            return dto;
        }

        /// <summary>
        /// Same shape as the declaration version, except the DTO's Type takes the result's
        /// IsSimplified value.
        /// </summary>
        internal static CtcArrivalTemplateFindResultDto ToDto(this PagedArrivalTemplateResult pagedDeclarationTemplateResult)
        {
            var dto = new CtcArrivalTemplateFindResultDto
                          {
                              CreatedBy = pagedDeclarationTemplateResult.CreatedBy,
                              CreatedOn = pagedDeclarationTemplateResult.CreatedOn,
                              Description = pagedDeclarationTemplateResult.Description,
                              Name = pagedDeclarationTemplateResult.Name,
                              Type = pagedDeclarationTemplateResult.IsSimplified
                          };
            return dto;
        }
    }
}
