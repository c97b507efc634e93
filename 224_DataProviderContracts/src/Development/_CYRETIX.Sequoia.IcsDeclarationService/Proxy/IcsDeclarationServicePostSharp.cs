/*
 * Implements two operations of the ICS declaration service, each run through ExecuteRequest with a
 * log label and the shared Logger, and each marked with the TransactionallyScoped aspect set to
 * TransactionType.Required. The search operation resolves the caller's account parameters from the
 * principal's name and merges a DnBCloseMatchTradeNameDuns list. It then queries
 * BrokerDataProvider with every search criterion plus paging, and maps the rows and page
 * information into the response. The update operation hands the whole request to
 * LocalIcsDeclarationAccess.Update and returns its response as is.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using CYRETIX.Common.Transactions;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Validation.Ics;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.IcsDeclarationService.Concurrency;
using CYRETIX.Sequoia.IcsDeclarationService.Model;
using CYRETIX.Sequoia.Service.Common.Helpers;
using CYRETIX.Sequoia.Service.Contracts.ClientService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;

namespace CYRETIX.Sequoia.IcsDeclarationService
{
    public partial class IcsDeclarationService
    {
        #region Service methods

        [TransactionallyScoped(TransactionType.Required)]
        public GetIcsDeclarationsResponse GetIcsDeclarations(GetIcsDeclarationsRequest request)
        {
            return ExecuteRequest(() =>
                                  {

                                      GetIcsDeclarationsResponse resp =
                                          new GetIcsDeclarationsResponse();
                                      // Success is set to true before any work; the lambda never
                                      // sets it to false, so a failure inside it can only surface
                                      // as an exception.
                                      resp.Success = true;

                                      // The explicit cast requires the call context's identity to
                                      // be a GenericIdentity; any other identity type throws
                                      // InvalidCastException here. Its Name selects the account
                                      // parameters.
                                      var identity = (GenericIdentity)request.CallContext.Principal.Identity;
                                      var accountParms =
                                          ParameterHelper.RetrieveParameters(
                                              identity.Name);

                                    // The request's DnBCloseMatchTradeNameDuns are appended only
                                    // when the account's list already has entries. If the account
                                    // list is empty, the request's list is ignored and the search
                                    // runs with an empty list. For example, an account list of two
                                    // entries and a request list of three gives five entries
                                    // passed on.
                                    if (accountParms.DnBCloseMatchTradeNameDuns.Any())
                                    {
                                        accountParms.DnBCloseMatchTradeNameDuns
                                                    .AddRange(
                                                              request.CallContext.ParameterSet.DnBCloseMatchTradeNameDuns);
                                    }

                                    // Arguments are positional, so their order must match the
                                    // provider's parameter list. For declarant, representative,
                                    // buyer and seller the town/city comes before the postal code,
                                    // the reverse of consignor, consignee and carrier.
                                    IIcsDeclaration[] result =
                                          BrokerDataProvider.GetIcsDeclarations(
                                              request.SearchCriteria.ReferenceUcr,
                                              request.SearchCriteria.LocalReferenceNumber,
                                              request.SearchCriteria.Status,
                                              request.SearchCriteria.StatusDateTime,
                                              request.SearchCriteria.StatusDateTimeCriteria,
                                              request.SearchCriteria.ConsignorName,
                                              request.SearchCriteria.ConsignorAddress,
                                              request.SearchCriteria.ConsignorPostalCode,
                                              request.SearchCriteria.ConsignorTownCity,
                                              request.SearchCriteria.ConsigneeName,
                                              request.SearchCriteria.ConsigneeAddress,
                                              request.SearchCriteria.ConsigneePostalCode,
                                              request.SearchCriteria.ConsigneeTownCity,
                                              request.SearchCriteria.CarrierName,
                                              request.SearchCriteria.CarrierAddress,
                                              request.SearchCriteria.CarrierPostalCode,
                                              request.SearchCriteria.CarrierTownCity,
                                              request.SearchCriteria.DeclarantName,
                                              request.SearchCriteria.DeclarantAddress,
                                              request.SearchCriteria.DeclarantTownCity,
                                              request.SearchCriteria.DeclarantPostalCode,
                                              request.SearchCriteria.RepresentativeName,
                                              request.SearchCriteria.RepresentativeAddress,
                                              request.SearchCriteria.RepresentativeTownCity,
                                              request.SearchCriteria.RepresentativePostalCode,
                                              request.SearchCriteria.MovementReferenceNumber,
                                              request.SearchCriteria.BuyerName,
                                              request.SearchCriteria.BuyerAddress,
                                              request.SearchCriteria.BuyerTownCity,
                                              request.SearchCriteria.BuyerPostalCode,
                                              request.SearchCriteria.SellerName,
                                              request.SearchCriteria.SellerAddress,
                                              request.SearchCriteria.SellerTownCity,
                                              request.SearchCriteria.SellerPostalCode,
                                              request.SearchCriteria.CompleteFieldSearch,
                                              accountParms.DnBCloseMatchTradeNameDuns,
                                              request.CurrentPage,
                                              request.PageSize
                                          );

                                      // Each declaration is converted with the same merged list
                                      // that was sent to the search. Page information is taken
                                      // from the returned array through ToPageInformation, not
                                      // from the request's CurrentPage and PageSize.
                                      resp.IcsDeclaration = result.Select(i => i.ToDto(accountParms.DnBCloseMatchTradeNameDuns)).ToList();
                                      resp.PageInformation = result.ToPageInformation();
                                      // The close-match flag comes straight from the account
                                      // parameters, not from the query result.
                                      resp.IsDnBCloseMatchResult = accountParms.IsDnBCloseMatchResult;



                                      return resp;
                                  }, "Getting IcsDeclarations", Logger);
        }        

        [TransactionallyScoped(TransactionType.Required)]
        public UpdateLocalIcsDeclarationResponse UpdateLocalIcsDeclaration(UpdateLocalIcsDeclarationRequest request)
        {
            // Only the ExecuteRequest wrapping and the transaction aspect are added around
            // LocalIcsDeclarationAccess.Update; the request is passed on without any check.
            return ExecuteRequest(() =>
            {
                
                return LocalIcsDeclarationAccess.Update(request);

            }, "Update Ics Local Declaration", Logger);
        }

        #endregion


        
    }
}
