/*
 * Converts an ICdsDeclarationState and a caller-supplied local reference number into a
 * latestDeclarationState. MapDeclarationState copies the scalar fields and the optional dates. It
 * hands the error list, and the tax block when one exists, to private helpers. Those helpers walk
 * the nested lists (items and their tax details, errors and their additional information) with
 * LINQ projections. Each helper returns null for a null input list, so a missing collection stays
 * null and does not become an empty list. The class has no fields, so nothing is kept between
 * calls.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Service.Common.Api.CdsDeclaration.DeclarationStateMapper
{
    public class CdsDeclarationStateMapper : ICdsDeclarationStateMapper 
    {
        public latestDeclarationState MapDeclarationState(ICdsDeclarationState declarationStateToMap, string localReferenceNumber)
        {
            var result = new latestDeclarationState
                             {
                                 localReferenceNumber = localReferenceNumber,
                                 movementReferenceNumber = declarationStateToMap.MovementReferenceNumber,
                                 status = declarationStateToMap.DeclarationCdsStatusDescription,
                                 errors = MapErrors(declarationStateToMap.Errors),
                                 lastNotificationReceived = declarationStateToMap.LastNotificationMessageReceived
                             };

            // The dates are copied only when present; otherwise statusDateTime and generatedDate
            // keep whatever default a new latestDeclarationState gives them.
            if (declarationStateToMap.StatusDateTimeUtc.HasValue)
            {
                result.statusDateTime = declarationStateToMap.StatusDateTimeUtc.Value;
            }

            if (declarationStateToMap.ResponseDateTimeUtc.HasValue)
            {
                result.generatedDate = declarationStateToMap.ResponseDateTimeUtc.Value;
            }

            // Tax is optional: when it is null, itemRevenueAmounts and all three totals and their
            // Specified flags are left untouched.
            if (declarationStateToMap.Tax != null)
            {
                MapTaxData(declarationStateToMap, result);
            }
            return result;
        }

        private void MapTaxData(ICdsDeclarationState declarationStateToMap, latestDeclarationState result)
        {
            result.itemRevenueAmounts = MapItemRevenue(declarationStateToMap.Tax.ItemRevenue);

            // Each total is set together with its Specified flag, and only when the nullable value
            // exists. A present total of 0 is therefore marked specified, while a missing total
            // leaves the flag at its default.
            if (declarationStateToMap.Tax.TotalDuty.HasValue)
            {
                result.totalDuty = declarationStateToMap.Tax.TotalDuty.Value;
                result.totalDutySpecified = true;
            }

            if (declarationStateToMap.Tax.TotalVat.HasValue)
            {
                result.totalVat = declarationStateToMap.Tax.TotalVat.Value;
                result.totalVatSpecified = true;
            }

            if (declarationStateToMap.Tax.TotalOther.HasValue)
            {
                result.totalOther = declarationStateToMap.Tax.TotalOther.Value;
                result.totalOtherSpecified = true;
            }
        }

        private List<latestDeclarationStateItem> MapItemRevenue(IList<ICdsDeclarationStateItemRevenue> taxItemRevenue)
        {
            if (taxItemRevenue == null)
            {
                return null;
            }

            // Items keep their input order. Each item's TaxDetails list is mapped in turn, so an
            // item whose TaxDetails is null gets a null taxDetails.
            return (from cdsDeclarationStateItemRevenue in taxItemRevenue
                    select new latestDeclarationStateItem
                    {
                        number = cdsDeclarationStateItemRevenue.Number,
                        commodityCode = cdsDeclarationStateItemRevenue.CommodityCode,
                        firstAdditionalCommodityCode = cdsDeclarationStateItemRevenue.FirstAdditionalCommodityCode,
                        taxDetails = MapTaxDetails(cdsDeclarationStateItemRevenue.TaxDetails)
                    }).ToList();
        }

        private List<latestDeclarationStateItemTax> MapTaxDetails(IList<ICdsDeclarationStateTaxDetail> taxDetails)
        {
            if (taxDetails == null)
            {
                return null;
            }

            return (from cdsTaxDetail in taxDetails
                    select new latestDeclarationStateItemTax
                    {
                        // Unlike the totals, both amount flags are set true for every tax detail,
                        // with no check on the amounts themselves.
                        assessedAmount = cdsTaxDetail.AssessedAmount,
                        assessedAmountSpecified = true,
                        payableAmount = cdsTaxDetail.PayableAmount,
                        payableAmountSpecified = true,
                        methodOfPayment = cdsTaxDetail.MethodOfPayment,
                        type = cdsTaxDetail.Type
                    }).ToList();
        }

        private List<latestDeclarationStateError> MapErrors(IList<ICdsError> errors)
        {
            if(errors == null)
            {
                return null;
            }

            return (from cdsError in errors select new latestDeclarationStateError
                                       {
                                           message = cdsError.ErrorMessage,
                                           additionalInformation = MapAdditionalInformation(cdsError.AdditionalInformation)
                                       }).ToList();
        }

        private List<latestDeclarationStateErrorGroup> MapAdditionalInformation(IList<ICdsErrorAdditionalInformation> additionalInformationToMap)
        {
            // Group counter that starts at 1 and increments once per element while ToList
            // enumerates. Three entries get the numbers "1", "2" and "3", and null entries also
            // use up a number.
            var i = 1;

            if (additionalInformationToMap == null) 
            {
                return null;
            }

            return (from cdsErrorAdditionalInformation in additionalInformationToMap
                    select new latestDeclarationStateErrorGroup
                    {
                        // A null entry still yields a group, with null details but its own number.
                        details = cdsErrorAdditionalInformation == null ? null : cdsErrorAdditionalInformation.Information.ToList(),
                        number = i++.ToString() 
                    }).ToList();
        }        
    }
}
