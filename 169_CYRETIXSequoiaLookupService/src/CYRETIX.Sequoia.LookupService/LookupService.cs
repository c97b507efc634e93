/*
 * Exposes fourteen lookup operations of a WCF service contract, each following one pattern. An
 * operation builds an empty response of its own type, copies in the request's validation messages,
 * and calls ExecuteLookup only when no warning messages were recorded. Each body runs as an
 * anonymous delegate passed to HandleErrorAndThrow, and that call's result is cast back to the
 * operation's response type. Each operation is marked to run inside a transaction scope, so the
 * lookup work of one call takes part in a single transaction.
 */
using System.ServiceModel.Activation;

namespace CYRETIX.Sequoia.LookupService
{
    using System.Drawing.Imaging;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.Transactions;
    using Service.Contracts.LookupService.DataContracts;
    using Microsoft.Practices.Unity;
    using Service.Common.ExceptionHandling.ExceptionLogging;
    using Service.Common.ExceptionHandling.Exceptions;
    using Service.Common.ExceptionHandling.ExceptionManagement.Generic;
    using Service.Contracts.LookupService.ServiceContracts;
    using Service.Common.FaultHandling;

#pragma warning disable 1591

    public partial class LookupService : ILookupService
    {
        /// <summary>
        /// TransactionScopeRequired makes the WCF dispatcher run the method inside a transaction
        /// scope, joining a transaction flowed in by the client or creating a new one. An exception
        /// that escapes the operation leaves that transaction uncompleted, so it rolls back. Every
        /// operation below carries the same attribute for the same reason.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetTaxTypeLookupsResponse GetTaxTypeLookups(GetTaxTypeLookupsRequest request)
        {
            // HandleErrorAndThrow runs the delegate, and its result has to be cast back to the
            // concrete type. Whatever the delegate returns, whether the fresh response or
            // ExecuteLookup's result, must be a GetTaxTypeLookupsResponse, or the cast throws
            // InvalidCastException.
            return (GetTaxTypeLookupsResponse)this.HandleErrorAndThrow(delegate
                    {
                        // A new response is created on every call, so messages and data from one
                        // request never carry over into another.
                        var response = new GetTaxTypeLookupsResponse();
                        // The validation messages are merged before any lookup work is done. The
                        // caller therefore receives them whether or not the lookup later runs.
                        response.AddMessageRange(request.Validate());

                        // Only WarningMessages decides whether to go on. For example, a request
                        // whose Validate yields one warning comes back as a response holding that
                        // single warning and no lookup data. A request with no warnings goes on to
                        // the lookup.
                        if (!response.WarningMessages.Any() && request != null)
                        {
                            // ExecuteLookup receives the prepared response, which already holds
                            // any validation messages, together with the request. Its return value
                            // becomes the operation's result. Which ExecuteLookup runs is fixed at
                            // compile time by the static types of the two arguments.
                            return this.ExecuteLookup(response, request);
                        }
                        // This path is taken when validation recorded warnings. The response goes
                        // back carrying only those messages.
                        return response;
                    });
        }

        /// <summary>
        /// Same transactional wrapping as the tax type operation: a failure inside the delegate
        /// rolls back the ambient transaction.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetTaxOverrideCodeLookupsResponse GetTaxOverrideCodeLookups(GetTaxOverrideCodeLookupsRequest request)
        {
            // The cast target must match the response object the delegate hands back, here a
            // GetTaxOverrideCodeLookupsResponse.
            return (GetTaxOverrideCodeLookupsResponse)this.HandleErrorAndThrow(delegate
                                                                              {
                                                                                  var response = new GetTaxOverrideCodeLookupsResponse();
                                                                                  // Validation output of the override-code request is
                                                                                  // copied in first, so warnings reach the caller even
                                                                                  // when the lookup is skipped.
                                                                                  response.AddMessageRange(request.Validate());

                                                                                  // A single warning is enough to stop the lookup:
                                                                                  // zero warnings means ExecuteLookup runs, and one or
                                                                                  // more means it does not.
                                                                                  if (!response.WarningMessages.Any() && request != null)
                                                                                  {
                                                                                      // The argument pair (override-code response,
                                                                                      // override-code request) selects the matching
                                                                                      // ExecuteLookup at compile time.
                                                                                      return this.ExecuteLookup(response, request);
                                                                                  }
                                                                                  return response;
                                                                              });
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetMethodOfPaymentLookupsResponse GetMethodOfPaymentLookups(GetMethodOfPaymentLookupsRequest request)
        {
            // The payment-method lookup follows the same contract. HandleErrorAndThrow's result is
            // cast to GetMethodOfPaymentLookupsResponse.
            return (GetMethodOfPaymentLookupsResponse)this.HandleErrorAndThrow(delegate
                                                                              {
                                                                                  var response = new GetMethodOfPaymentLookupsResponse();
                                                                                  // Messages from Validate land on the response before
                                                                                  // the warning check reads WarningMessages.
                                                                                  response.AddMessageRange(request.Validate());

                                                                                  // The warning check runs only after AddMessageRange,
                                                                                  // so its order matters. Swapping the two lines would
                                                                                  // make the check see an empty list and always run
                                                                                  // the lookup.
                                                                                  if (!response.WarningMessages.Any() && request != null)
                                                                                  {
                                                                                      return this.ExecuteLookup(response, request);
                                                                                  }
                                                                                  return response;
                                                                              });
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetTaxPaymentMethodLookupsResponse GetTaxPaymentMethodLookups(GetTaxPaymentMethodLookupsRequest request)
        {
            // The tax payment method operation differs from the method-of-payment one only in its
            // request and response types.
            return (GetTaxPaymentMethodLookupsResponse)this.HandleErrorAndThrow(delegate
                                                                              {
                                                                                  var response = new GetTaxPaymentMethodLookupsResponse();
                                                                                  response.AddMessageRange(request.Validate());

                                                                                  // No warnings means the typed request is passed on.
                                                                                  // Otherwise the response built so far is the final
                                                                                  // answer.
                                                                                  if (!response.WarningMessages.Any() && request != null)
                                                                                  {
                                                                                      return this.ExecuteLookup(response, request);
                                                                                  }
                                                                                  return response;
                                                                              });
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDanPrefixLookupsResponse GetDanPrefixLookups(GetDanPrefixLookupsRequest request)
        {
            // The DAN prefix lookup wraps its body the same way. The delegate's result is cast to
            // GetDanPrefixLookupsResponse.
            return (GetDanPrefixLookupsResponse)this.HandleErrorAndThrow(delegate
                                                                              {
                                                                                  var response = new GetDanPrefixLookupsResponse();
                                                                                  response.AddMessageRange(request.Validate());

                                                                                  // An empty warning list and a non-null request are
                                                                                  // both required before the prefix lookup runs.
                                                                                  if (!response.WarningMessages.Any() && request != null)
                                                                                  {
                                                                                      return this.ExecuteLookup(response, request);
                                                                                  }
                                                                                  return response;
                                                                              });
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetQuasalixSupervisingOfficeLookupsResponse GetQuasalixSupervisingOfficeLookups(
            GetQuasalixSupervisingOfficeLookupsRequest request)
        {
            // The supervising-office operation's signature is split across two lines. Its body
            // follows the shared pattern, cast to the matching response type.
            return (GetQuasalixSupervisingOfficeLookupsResponse)this.HandleErrorAndThrow(delegate
                                                                              {
                                                                                  var response = new GetQuasalixSupervisingOfficeLookupsResponse();
                                                                                  response.AddMessageRange(request.Validate());

                                                                                  if (!response.WarningMessages.Any() && request != null)
                                                                                  {
                                                                                      return this.ExecuteLookup(response, request);
                                                                                  }
                                                                                  return response;
                                                                              });
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetSubDivisionLookupsResponse GetSubDivisionLookups(GetSubDivisionLookupsRequest request)
        {
            // The subdivision lookup runs under the same error handling and transaction scope as
            // the others.
            return (GetSubDivisionLookupsResponse)this.HandleErrorAndThrow(delegate
                                                                              {
                                                                                  var response = new GetSubDivisionLookupsResponse();
                                                                                  response.AddMessageRange(request.Validate());

                                                                                  // The lookup is gated on the absence of warnings,
                                                                                  // exactly as in the other operations.
                                                                                  if (!response.WarningMessages.Any() && request != null)
                                                                                  {
                                                                                      return this.ExecuteLookup(response, request);
                                                                                  }
                                                                                  return response;
                                                                              });
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetFecInstructionLookupsResponse GetFecInstructionLookups(GetFecInstructionLookupsRequest request)
        {
            // The FEC instruction operation's result is cast to GetFecInstructionLookupsResponse
            // after HandleErrorAndThrow returns.
            return (GetFecInstructionLookupsResponse)this.HandleErrorAndThrow(delegate
                                                                              {
                                                                                  var response = new GetFecInstructionLookupsResponse();
                                                                                  response.AddMessageRange(request.Validate());

                                                                                  if (!response.WarningMessages.Any() && request != null)
                                                                                  {
                                                                                      // The typed FEC instruction request and response
                                                                                      // select their ExecuteLookup overload at compile
                                                                                      // time.
                                                                                      return this.ExecuteLookup(response, request);
                                                                                  }
                                                                                  return response;
                                                                              });
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetOceanCarrierLookupsResponse GetOceanCarrierLookups(GetOceanCarrierLookupsRequest request)
        {
            // The ocean carrier lookup follows the same sequence: create the response, merge
            // validation messages, then run the lookup only if nothing was flagged.
            return (GetOceanCarrierLookupsResponse)this.HandleErrorAndThrow(delegate
                                                                              {
                                                                                  var response = new GetOceanCarrierLookupsResponse();
                                                                                  response.AddMessageRange(request.Validate());

                                                                                  if (!response.WarningMessages.Any() && request != null)
                                                                                  {
                                                                                      // The response passed in already carries any
                                                                                      // non-warning validation messages, so ExecuteLookup
                                                                                      // works on top of them.
                                                                                      return this.ExecuteLookup(response, request);
                                                                                  }
                                                                                  return response;
                                                                              });
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetConsolidationStateLookupsResponse GetConsolidationStateLookups(GetConsolidationStateLookupsRequest request)
        {
            // This is the first of three consolidation operations, each with its own request and
            // response pair. Here the target is the consolidation state response.
            return (GetConsolidationStateLookupsResponse)this.HandleErrorAndThrow(delegate
                                                                              {
                                                                                  var response = new GetConsolidationStateLookupsResponse();
                                                                                  response.AddMessageRange(request.Validate());

                                                                                  // Consolidation state values are fetched only when
                                                                                  // the request produced no warnings.
                                                                                  if (!response.WarningMessages.Any() && request != null)
                                                                                  {
                                                                                      return this.ExecuteLookup(response, request);
                                                                                  }
                                                                                  return response;
                                                                              });
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetConsolidationTypeLookupsResponse GetConsolidationTypeLookups(GetConsolidationTypeLookupsRequest request)
        {
            // Consolidation type lookup; the cast target is GetConsolidationTypeLookupsResponse.
            return (GetConsolidationTypeLookupsResponse)this.HandleErrorAndThrow(delegate
                                                                              {
                                                                                  var response = new GetConsolidationTypeLookupsResponse();
                                                                                  response.AddMessageRange(request.Validate());

                                                                                  if (!response.WarningMessages.Any() && request != null)
                                                                                  {
                                                                                      // The consolidation type request and its response go
                                                                                      // to the overload of ExecuteLookup matching their
                                                                                      // types.
                                                                                      return this.ExecuteLookup(response, request);
                                                                                  }
                                                                                  return response;
                                                                              });
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetConsolidationCategoryLookupsResponse GetConsolidationCategoryLookups(GetConsolidationCategoryLookupsRequest request)
        {
            // Consolidation category lookup, the third consolidation operation, wrapped the same
            // way.
            return (GetConsolidationCategoryLookupsResponse)this.HandleErrorAndThrow(delegate
                                                                              {
                                                                                  var response = new GetConsolidationCategoryLookupsResponse();
                                                                                  response.AddMessageRange(request.Validate());

                                                                                  // A request flagged with any warning returns at once
                                                                                  // with its messages.
                                                                                  if (!response.WarningMessages.Any() && request != null)
                                                                                  {
                                                                                      return this.ExecuteLookup(response, request);
                                                                                  }
                                                                                  return response;
                                                                              });
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetStockRemovalStateLookupsResponse GetStockRemovalStateLookups(GetStockRemovalStateLookupsRequest request)
        {
            // Stock removal state lookup, run under the same transactional error handling.
            return (GetStockRemovalStateLookupsResponse)this.HandleErrorAndThrow(delegate
                                                                              {
                                                                                  var response = new GetStockRemovalStateLookupsResponse();
                                                                                  response.AddMessageRange(request.Validate());

                                                                                  if (!response.WarningMessages.Any() && request != null)
                                                                                  {
                                                                                      // Only unflagged stock removal state requests reach
                                                                                      // ExecuteLookup.
                                                                                      return this.ExecuteLookup(response, request);
                                                                                  }
                                                                                  return response;
                                                                              });
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCpcMeasureGroupLookupsResponse GetCpcMeasureGroupLookups(GetCpcMeasureGroupLookupsRequest request)
        {
            // CPC measure group lookup; HandleErrorAndThrow's result is cast to
            // GetCpcMeasureGroupLookupsResponse.
            return (GetCpcMeasureGroupLookupsResponse)this.HandleErrorAndThrow(delegate
                                                                              {
                                                                                  var response = new GetCpcMeasureGroupLookupsResponse();
                                                                                  response.AddMessageRange(request.Validate());

                                                                                  // The same warning gate applies: an empty warning
                                                                                  // list and a non-null request are required before
                                                                                  // lookup data is fetched.
                                                                                  if (!response.WarningMessages.Any() && request != null)
                                                                                  {
                                                                                      return this.ExecuteLookup(response, request);
                                                                                  }
                                                                                  // With warnings present, the measure group response
                                                                                  // returns holding only the validation messages.
                                                                                  return response;
                                                                              });
        }
    }
}
