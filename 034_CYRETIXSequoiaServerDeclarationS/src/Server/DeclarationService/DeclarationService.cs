/*
 * Exposes declaration operations as a per-call WCF service, so a new instance of the class handles
 * each request and no instance field carries over between calls. Each operation passes its request
 * straight to the matching Assemble method, writes one debug log line summarising the response,
 * and returns that same response unchanged. GetDeclarationConfiguration also copies one value into
 * the session context, and an overload for offline import declarations builds its own request from
 * raw arguments. Every method reads a member of the response right away, so Assemble must never
 * hand back a null response, or a NullReferenceException follows.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using CYRETIX.Common.Framework.LogExtensions;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Builders;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Exceptions;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Legacy.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.DeclarationService
{
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public partial class DeclarationService : IDeclarationService
    {
        /// <summary>
        /// Virtual like most operations here, so a subclass can wrap or replace it; the response is
        /// returned exactly as Assemble built it.
        /// </summary>
        public virtual GetQuanebexRelatedDeclarationResponse GetQuanebexRelatedDeclaration(GetQuanebexRelatedDeclarationRequest request)
        {
            var response = Assemble.GetQuanebexRelatedDeclaration(request);
            // The as object cast gives both branches of the conditional the type object, so the
            // declaration id and the fallback text can share one expression and one format
            // argument.
            Log.DebugFormat("GetQuanebexRelatedDeclaration: DeclarationId: {0}",
                                                         response.Declaration != null ? response.Declaration.DeclarationId as object : "Declaration does not exists.");
            return response;
        }

        public virtual GetDeclarationHeaderInformationResponse GetDeclarationHeaderInformation(GetDeclarationHeaderInformationRequest request)
        {
            var response = Assemble.GetDeclarationHeaderInformation(request);
            // Logs the runtime type name rather than the id, so the log shows which concrete
            // declaration class came back, or the text null when none did.
            Log.DebugFormat("GetDeclarationHeaderInformation: Return {0} object.", response.Declaration == null ? "null" : response.Declaration.GetType().ToString());
            return response;
        }

        public virtual GetDeclarationItemInformationResponse GetDeclarationItemInformation(GetDeclarationItemInformationRequest request)
        {
            var response = Assemble.GetDeclarationItemInformation(request);
            // Count() comes from System.Linq and walks DeclarationItems to count it; with no
            // declaration the text null is logged instead, but a declaration whose
            // DeclarationItems is null would make Count throw.
            Log.DebugFormat("GetDeclarationItemInformation: Return {0} objects.", response.Declaration == null ? "null" : response.Declaration.DeclarationItems.Count().ToString());
            return response;
        }

        /// <summary>
        /// Unlike the operations around it this overload is not virtual: it packs the id and
        /// credential into a GetOfflineImportDeclarationRequest, calls the request-based overload,
        /// and returns only the Declaration, dropping every other member of the response.
        /// </summary>
        public IOfflineImportDeclaration GetOfflineImportDeclaration(Guid declarationId, ICredential credential)
        {
            var resp = this.GetOfflineImportDeclaration(new GetOfflineImportDeclarationRequest()
            {
                Credential = credential,
                DeclarationId = declarationId,
            });

            // Read without a null check, so the called overload must return a response object even
            // when no declaration is found; Declaration itself may still be null and is passed on
            // as is.
            return resp.Declaration;
        }

        public virtual CreateOfflineImportDeclarationResponse CreateOfflineImportDeclaration(CreateOfflineImportDeclarationRequest request)
        {
            var response = Assemble.CreateOfflineImportDeclaration(request);
            // When no declaration comes back the fixed text NotCreated is logged in place of an
            // id.
            Log.DebugFormat("CreateOfflineImportDeclaration: DeclarationId: {0}", response.Declaration != null ? response.Declaration.DeclarationId as object : "NotCreated");
            return response;
        }

        public virtual UpdateOfflineImportDeclarationResponse UpdateOfflineImportDeclaration(UpdateOfflineImportDeclarationRequest request)
        {
            var response = Assemble.UpdateOfflineImportDeclaration(request);
            // Here the fallback is a null argument rather than a text, which the same object cast
            // lets the conditional accept.
            Log.DebugFormat("UpdateOfflineImprotDeclaration: DeclarationId: {0}", response.Declaration != null ? response.Declaration.DeclarationId as object : null);
            return response;
        }

        public virtual DeleteOfflineImportDeclarationResponse DeleteOfflineImportDeclaration(DeleteOfflineImportDeclarationRequest request)
        {
            var response = Assemble.DeleteOfflineImportDeclaration(request);
            // Logs the result object's ToString, or a fixed message when no RequestResult was set.
            Log.Debug(response.RequestResult == null ? "DeleteOfflineImportDeclaration() response.RequireResult == null." : response.RequestResult.ToString());
            return response;
        }

        public virtual CreateCfspFrontierSummaryResponse CreateCfspFrontierSummary(CreateCfspFrontierSummaryRequest request)
        {
            // The Assemble method for this operation puts the words in a different order,
            // CreateFrontierCfspSummary, so search for that name when tracing the call.
            var response = Assemble.CreateFrontierCfspSummary(request);
            Log.Debug(response.RequestResult == null ? "CreateCfspFrontierSummary() response.RequireResult == null." : response.RequestResult.ToString());
            return response;
        }

        public virtual UpdateCfspFrontierSummaryResponse UpdateCfspFrontierSummary(UpdateCfspFrontierSummaryRequest request)
        {
            // Same word order difference as the create operation: the Assemble side is named
            // UpdateFrontierCfspSummary.
            var response = Assemble.UpdateFrontierCfspSummary(request);
            Log.Debug(response.RequestResult == null ? "UpdateCfspFrontierSummary() response.RequestResult == null." : response.RequestResult.ToString());
            return response;
        }

        public virtual UpdateCfspSupplementarySummaryResponse UpdateCfspSupplementarySummary(UpdateCfspSupplementarySummaryRequest request)
        {
            var response = Assemble.UpdateCfspSupplementarySummary(request);
            Log.Debug(response.RequestResult == null ? "UpdateCfspSupplementarySummary() response.RequestResult == null." : response.RequestResult.ToString());
            return response;
        }

        public virtual GetDeclarationConfigurationResponse GetDeclarationConfiguration(GetDeclarationConfigurationRequest request)
        {
            // The response must be fetched first because the cached value below is read from it;
            // when DeclarationConfigurationData is null nothing is written to the session, so any
            // value stored there earlier stays in place.
            var response = Assemble.GetDeclarationConfiguration(request);

            // Setting ItemWithStandardDiscountsValue into the cached session, because it is not in the config parameters table on the database
            if (response.DeclarationConfigurationData != null)
                SessionContext.SetValue<decimal>(SessionKeys.ItemWithStandardDiscountsValue, response.DeclarationConfigurationData.ItemWithStandardDiscountsValue, true);

            // Logging comes after the session write, so a log line showing the data means the
            // value was already cached.
            Log.Debug(response.DeclarationConfigurationData == null ? "GetDeclarationConfiguration() response.DeclarationConfigurationData == null." : response.DeclarationConfigurationData.ToString());
            return response;
        }

        public virtual GetCfspFrontierSummaryResponse GetCfspFrontierSummary(GetCfspFrontierSummaryRequest request)
        {
            var response = Assemble.GetCfspFrontierSummary(request);
            Log.Debug(response.Declaration == null ? "GetCfspFrontierSummary() reponse.Declaration == null" : response.Declaration.ToString());
            return response;
        }

        public virtual GetCfspSupplementarySummaryResponse GetCfspSupplementarySummary(GetCfspSupplementarySummaryRequest request)
        {
            var response = Assemble.GetCfspSupplementarySummary(request);
            // This operation's payload member is DeclarationSummary, not Declaration like its
            // frontier counterpart.
            Log.Debug(response.DeclarationSummary == null ? "Declaration == null" : response.DeclarationSummary.ToString());
            return response;
        }

        public virtual GetFsdDeclarationReportResponse GetFsdDeclarationReport(GetFsdDeclarationReportRequest request)
        {
            var response = Assemble.GetFsdDeclarationReport(request);
            Log.Debug(response.DeclarationReport == null ? "GetFsdDeclarationReport() response.DeclarationReport == null" : response.DeclarationReport.ToString());
            return response;
        }

        public virtual GetDeclarationsForFsdResponse GetDeclarationsForFsd(GetDeclarationsForFsdRequest request)
        {
            var response = Assemble.GetDeclarationsForFsd(request);
            Log.Debug(response.DeclarationsForFsdData == null ? "GetDeclarationsForFsd() response.DeclarationsForFsd == null" : response.DeclarationsForFsdData.ToString());
            return response;
        }

        /// <summary>
        /// SplitResponseAttribute takes byte.MaxValue, 255, here and on
        /// LinkFsdToReportedDeclarations, but 0 on AfterDeclarationSaved; what those values do is
        /// decided by the attribute's own code, so check it before changing either.
        /// </summary>
        [SplitResponseAttribute(byte.MaxValue)]
        public virtual GetFsdDeclarationResponse GetFsdDeclaration(GetFsdDeclarationRequest request)
        {
            var response = Assemble.GetFsdDeclaration(request);
            Log.Debug(response.FsdDeclarationData == null ? "GetFsdDeclaration() response.FsdDeclarationData == null" : response.FsdDeclarationData.ToString());
            return response;
        }

        [SplitResponseAttribute(byte.MaxValue)]
        public virtual LinkFsdToReportedDeclarationsResponse LinkFsdToReportedDeclarations(LinkFsdToReportedDeclarationsRequest request)
        {
            // Logs the RequestResult of the link operation, or a fixed message when none was set.
            var response = Assemble.LinkFsdToReportedDeclarations(request);
            Log.Debug(response.RequestResult == null ? "LinkFsdToReportedDeclarationsResponse() response.RequeseResult == null" : response.RequestResult.ToString());
            return response;
        }

        public virtual GetCfspOrphanedSupplementarySummaryResponse GetCfspOrphanedSupplementarySummary(GetCfspOrphanedSupplementarySummaryRequest request)
        {
            // The orphaned supplementary summary pair mirrors the supplementary summary pair
            // above, each delegating to its own Assemble method.
            var response = Assemble.GetCfspOrphanedSupplementarySummary(request);
            Log.Debug(response.Declaration == null ? "Declaration == null" : response.Declaration.ToString());
            return response;
        }

        public virtual UpdateCfspOrphanedSupplementarySummaryResponse UpdateCfspOrphanedSupplementarySummary(UpdateCfspOrphanedSupplementarySummaryRequest request)
        {
            var response = Assemble.UpdateCfspOrphanedSupplementarySummary(request);
            Log.Debug(response.RequestResult == null ? "UpdateCfspOrphanedSupplementarySummary() response.RequestResult == null" : response.RequestResult.ToString());
            return response;
        }

        [SplitResponseAttribute(0)]
        public virtual AfterDeclarationSavedResponse AfterDeclarationSaved(AfterDeclarationSavedRequest request)
        {
            // Carries SplitResponseAttribute with 0, the only operation here that passes that
            // value.
            var response = Assemble.AfterDeclarationSaved(request);
            Log.Debug(response.RequestResult == null ? "AfterDeclarationSaved() response.RequestResult == null" : response.RequestResult.ToString());
            return response;
        }

        public virtual GetDeclarationDefaultDataResponse GetDeclarationDefaultData(GetDeclarationDefaultDataRequest request)
        {
            // The default data's ToString is logged as the summary, or a fixed message when
            // DefaultData is null.
            var response = Assemble.GetDeclarationDefaultData(request);
            Log.Debug(response.DefaultData == null ? "GetDeclarationDefaultData() response.DefaultData == null" : response.DefaultData.ToString());
            return response;
        }

        public virtual CreateGbDeclarationResponse CreateGbDeclaration(CreateGbDeclarationRequest request)
        {
            var response = Assemble.CreateGbDeclaration(request);
            Log.Debug(response.RequestResult == null ? "CreateGbDeclaration() response.IsSuccess == false" : response.RequestResult.ToString());
            return response;
        }

        public virtual CreateAndSendGbDeclarationResponse CreateAndSendGbDeclaration(CreateAndSendGbDeclarationRequest request)
        {
            var response = Assemble.CreateAndSendGbDeclaration(request);

            // Branches on IsSuccess rather than on RequestResult: a failure logs the
            // RequestResult, or the text null, and a success logs the new declaration's id, or
            // null when no Declaration came back.
            if (!response.IsSuccess)
            {
                Log.DebugFormat("CreateAndSendGbDeclaration() response.RequestResult == {0}",
                                   response.RequestResult == null ? "null" : response.RequestResult.ToString());
            }
            else
            {
                Log.DebugFormat("CreateAndSendGbDeclaration: DeclarationId: {0}",
                                    response.Declaration != null ? response.Declaration.DeclarationId as object : null);
            }
            return response;
        }

        public virtual DeleteDeclarationResponse DeleteDeclaration(DeleteDeclarationRequest request)
        {
            // Like the other delete operation, only the RequestResult is logged, since a deletion
            // returns no declaration to summarise.
            var response = Assemble.DeleteDeclaration(request);
            Log.Debug(response.RequestResult == null ? "DeleteDeclaration() response.RequestResult == null" : response.RequestResult.ToString());
            return response;
        }
    }
}
