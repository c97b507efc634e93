/*
 * Exposes two message-processing entry points for ICS declarations, each marked
 * TransactionallyScoped. Sending unpacks the request's business unit context, user and upsert
 * request and passes them to the submission operation. Cancelling first validates the upsert
 * request and, if that fails, returns the validation error conditions without attempting the
 * cancellation; otherwise it passes the same three values to the cancel operation.
 */
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Sequoia.Extensions;
using CYRETIX.Common.Transactions.FluentInterfaces;
using CYRETIX.Sequoia.Client.Service.Contracts.FacadeService.DataContracts.Ics;
using CYRETIX.Sequoia.Client.Service.Contracts.FacadeService.DataContracts.Request;
using CYRETIX.Sequoia.Client.Service.Contracts.FacadeService.DataContracts.Response;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.Domain.Entities.Account;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.TemporaryClearance;
using CYRETIX.Sequoia.Common.Domain.Entities.TemporaryClearance.Detail;
using CYRETIX.Sequoia.Common.Domain.Entities.TemporaryClearance.Detail.SpeciesProducts;
using CYRETIX.Sequoia.Common.Domain.Entities.TemporaryClearance.Detail.SpeciesProducts.Product;
using CYRETIX.Sequoia.Common.Domain.Entities.TemporaryClearance.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Managers;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Query.Interfaces;
using CYRETIX.Sequoia.Mpe.Contracts;
using CYRETIX.Sequoia.Mpe.Ics.Contracts;
using CYRETIX.Sequoia.Service.Common.Services.Query;
using CYRETIX.Sequoia.Service.Contracts.StatusService.DataContracts.Ics;
using CYRETIX.Sequoia.Service.Contracts.StatusService.DataContracts.Response.Ics;

namespace CYRETIX.Sequoia.Mpe.Ics
{
    /// <summary>
    /// Send or cancel an ICS declaration
    /// </summary>
    public partial class IcsMessageProcessor
    {
        /// <summary>
        /// Create and submit ics declaration
        /// </summary>
        /// <param name="request">The request</param>
        /// <returns>The upsert response</returns>
        [TransactionallyScoped]
        public IcsDeclarationResponse SendImportControlSystemDeclaration(
            CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Ics.SendImportControlSystemDeclarationRequest request)
        {
            // No validation happens in this method before submission, unlike the cancel path
            // below.
            return PerformIcsDeclarationSubmissionOperation(
                request.BusinessUnitContext,
                request.User,
                request.UpsertRequest);
        }

        /// <summary>
        /// Cancel an ics declaration
        /// </summary>
        /// <param name="request">The request</param>
        /// <returns>The upsert response</returns>
        [TransactionallyScoped]
        public IcsDeclarationResponse CancelImportControlSystemDeclaration(
            CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Ics.CancelImportControlSystemDeclarationRequest request)
        {
            // Only the upsert request is validated; the business unit context and user are not
            // checked here.
            var validationResult = IcsSubmissionValidation.Validate(request.UpsertRequest);
            if (!validationResult.Success)
            {
                // On failure the response carries only an Error with the validation conditions
                // copied into a list, and nothing is cancelled.
                return new IcsDeclarationResponse()
                {
                    Error =
                        new Error()
                        {
                            ErrorConditions = validationResult.ErrorConditions.ToList()
                        }
                };
            }
            // Reached only when validation succeeded.
            return PerformCancelDeclarationOperation(
                request.BusinessUnitContext,
                request.User,
                request.UpsertRequest);

        }


    }
}
