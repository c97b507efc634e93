/*
 * Exposes the transportation operations as a per-call WCF service. Each public method resolves the
 * caller's tenant from the security context before touching data. Most methods share one shape:
 * they open the tenant's NHibernate session as NHibernateSession.Current, build an operation
 * object from the request and a fresh response, call Execute, and return the operation's Response,
 * with the using block disposing the session. The two generate methods run their operation first
 * and then call GetCollectionDeliveryNotes in a second session to attach the refreshed notes and
 * manifest state. Vehicle registration methods instead subscribe save and delete handlers to a
 * generic setting operation and pass the tenant id to BaseSetting.Execute.
 */
using System;
using System.ServiceModel.Activation;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using PostSharp.Aspects;
using CYRETIX.Sequoia.Common.Query;
using System.ServiceModel;
using CYRETIX.Entities;
using CYRETIX.Sequoia.Client.Service.Contracts.TransportationService.Operations;
using CYRETIX.Sequoia.Client.Service.Contracts.TransportationService.OperationContracts;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation.AirWaybillStockAllocationGenerator;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Reporting;
using CYRETIX.Sequoia.Common.Domain.Reports;
using CYRETIX.Sequoia.Common.Domain.Security;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.SecurityManagement;
using CYRETIX.Sequoia.Common.AopPatterns.Authentication;
using CYRETIX.Sequoia.Common.AopPatterns.Authorisation;
using CYRETIX.Sequoia.Common.AopPatterns.ExceptionManagement;
using CYRETIX.Sequoia.Common.AopPatterns.Logging;
using CYRETIX.Sequoia.Common.AopPatterns.MultiTenancy;
using CYRETIX.Sequoia.Common.AopPatterns.PerformanceManagement;
using CYRETIX.Sequoia.Common.AopPatterns.Tenancy;
using CYRETIX.Sequoia.TransportationService.ReportPopulators;

namespace CYRETIX.Sequoia.TransportationService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public partial class TransportService : ITransportationService
    {
        /// <summary>
        /// Carries the same five aspect attributes as most operations here. The body assumes a
        /// tenant id is already available from the security context.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public GetCollectionNoteConfigurationResponse GetCollectionNoteConfiguration(GetCollectionNoteConfigurationRequest request)
        {
            // The tenant id chooses which session the factory opens, so the operation works
            // against that tenant's data.
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();
            GetCollectionNoteConfigurationResponse response = new GetCollectionNoteConfigurationResponse ();

            // Assigning the opened session to NHibernateSession.Current is what lets the operation
            // reach it without a parameter. The using disposes that same session when the block
            // exits, including when Execute throws.
            using (NHibernateSession.Current = NHibernateSessionFactory.OpenSession(tenantId))
            {
                GetCollectionNoteConfigurationOperation op = new GetCollectionNoteConfigurationOperation(request, response);
                op.Execute();
                // Returning inside the using still disposes the session, but only after
                // op.Response has been read.
                return op.Response;
            }
        }

        /// <summary>
        /// Same tenant, session and operation pattern as GetCollectionNoteConfiguration, applied to
        /// the delivery note configuration.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public GetDeliveryNoteConfigurationResponse GetDeliveryNoteConfiguration(GetDeliveryNoteConfigurationRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();
            GetDeliveryNoteConfigurationResponse response = new GetDeliveryNoteConfigurationResponse();

            using (NHibernateSession.Current = NHibernateSessionFactory.OpenSession(tenantId))
            {
                GetDeliveryNoteConfigurationOperation op = new GetDeliveryNoteConfigurationOperation(request, response);
                op.Execute();
                return op.Response;
            }
        }

        /// <summary>
        /// Same pattern, with the work delegated entirely to
        /// GetConfiguredTradingConditionsOperation.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public GetConfiguredTradingConditionsResponse GetConfiguredTradingConditions(GetConfiguredTradingConditionsRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();
            GetConfiguredTradingConditionsResponse response = new GetConfiguredTradingConditionsResponse();

            using (NHibernateSession.Current = NHibernateSessionFactory.OpenSession(tenantId))
            {
                GetConfiguredTradingConditionsOperation op = new GetConfiguredTradingConditionsOperation(request, response);
                op.Execute();
                return op.Response;
            }
        }

        /// <summary>
        /// Same pattern. The batch work happens inside the operation within this tenant's session.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public CreateAirWaybillBatchResponse CreateAirWaybillBatch(CreateAirWaybillBatchRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();
            CreateAirWaybillBatchResponse response = new CreateAirWaybillBatchResponse();

            using (NHibernateSession.Current = NHibernateSessionFactory.OpenSession(tenantId))
            {
                CreateAirWaybillBatchOperation op = new CreateAirWaybillBatchOperation(request, response);
                // The operation is given the fresh response, but op.Response is what gets
                // returned. If the operation swaps in a different response object, that one still
                // reaches the caller.
                op.Execute();
                return op.Response;
            }
        }

        /// <summary>
        /// Same pattern, delegating the stock deletion to its operation object.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public DeleteAirWaybillStockResponse DeleteAirWaybillStock(DeleteAirWaybillStockRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();
            DeleteAirWaybillStockResponse response = new DeleteAirWaybillStockResponse ();

            using (NHibernateSession.Current = NHibernateSessionFactory.OpenSession(tenantId))
            {
                DeleteAirWaybillStockOperation op = new DeleteAirWaybillStockOperation(request, response);
                op.Execute();
                return op.Response;
            }
        }

        /// <summary>
        /// Same pattern for allocating an air waybill in stock.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public AllocateAirWaybillInStockResponse AllocateAirWaybillInStock(AllocateAirWaybillInStockRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();
            AllocateAirWaybillInStockResponse response = new AllocateAirWaybillInStockResponse();

            using (NHibernateSession.Current = NHibernateSessionFactory.OpenSession(tenantId))
            {
                AllocateAirWaybillInStockOperation op = new AllocateAirWaybillInStockOperation(request, response);
                op.Execute();
                return op.Response;
            }
        }

        /// <summary>
        /// Same pattern for deallocation; the request and response go straight to the operation.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public DeallocateAirWaybillFromStockResponse DeallocateAirWaybillFromStock(DeallocateAirWaybillFromStockRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();
            DeallocateAirWaybillFromStockResponse response = new DeallocateAirWaybillFromStockResponse();

            using (NHibernateSession.Current = NHibernateSessionFactory.OpenSession(tenantId))
            {
                DeallocateAirWaybillFromStockOperation op = new DeallocateAirWaybillFromStockOperation(request, response);
                op.Execute();
                return op.Response;
            }
        }

        /// <summary>
        /// Same pattern, returning the list the operation builds.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public GetAirWaybillTextListResponse GetAirWaybillTextList(GetAirWaybillTextListRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();
            GetAirWaybillTextListResponse response = new GetAirWaybillTextListResponse();

            using (NHibernateSession.Current = NHibernateSessionFactory.OpenSession(tenantId))
            {
                GetAirWaybillTextListOperation op = new GetAirWaybillTextListOperation(request, response);
                op.Execute();
                return op.Response;
            }
        }

        /// <summary>
        /// Same pattern for reading a single air waybill text.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public GetAirWaybillTextResponse GetAirWaybillText(GetAirWaybillTextRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();
            GetAirWaybillTextResponse response = new GetAirWaybillTextResponse();

            using (NHibernateSession.Current = NHibernateSessionFactory.OpenSession(tenantId))
            {
                GetAirWaybillTextOperation op = new GetAirWaybillTextOperation(request, response);
                op.Execute();
                return op.Response;
            }
        }

        /// <summary>
        /// Same pattern for saving an air waybill text.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public SaveAirWaybillTextResponse SaveAirWaybillText(SaveAirWaybillTextRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();
            SaveAirWaybillTextResponse response = new SaveAirWaybillTextResponse();

            using (NHibernateSession.Current = NHibernateSessionFactory.OpenSession(tenantId))
            {
                SaveAirWaybillTextOperation op = new SaveAirWaybillTextOperation(request, response);
                op.Execute();
                return op.Response;
            }
        }

        /// <summary>
        /// Same pattern for deleting an air waybill text.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public DeleteAirWaybillTextResponse DeleteAirWaybillText(DeleteAirWaybillTextRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();
            DeleteAirWaybillTextResponse response = new DeleteAirWaybillTextResponse();

            using (NHibernateSession.Current = NHibernateSessionFactory.OpenSession(tenantId))
            {
                DeleteAirWaybillTextOperation op = new DeleteAirWaybillTextOperation(request, response);
                op.Execute();
                return op.Response;
            }
        }

        /// <summary>
        /// Also called directly by GenerateCollectionNote and GenerateDeliveryNote, which rely on
        /// it opening and disposing its own session.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public GetCollectionDeliveryNotesResponse GetCollectionDeliveryNotes(GetCollectionDeliveryNotesRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();
            GetCollectionDeliveryNotesResponse response = new GetCollectionDeliveryNotesResponse();

            using (NHibernateSession.Current = NHibernateSessionFactory.OpenSession(tenantId))
            {
                GetCollectionDeliveryNotesOperation op = new GetCollectionDeliveryNotesOperation(request, response);
                op.Execute();
                return op.Response;
            }
        }

        /// <summary>
        /// Same pattern, delegating the printing work to PrintCollectionNoteOperation.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public PrintCollectionNoteResponse PrintCollectionNote(PrintCollectionNoteRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();
            PrintCollectionNoteResponse response = new PrintCollectionNoteResponse();

            using (NHibernateSession.Current = NHibernateSessionFactory.OpenSession(tenantId))
            {
                PrintCollectionNoteOperation op = new PrintCollectionNoteOperation(request, response);
                op.Execute();
                return op.Response;
            }
        }

        /// <summary>
        /// Two-phase method. It generates the note in one session, then reads the notes back
        /// through GetCollectionDeliveryNotes and merges part of that result into the response.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public GenerateCollectionNoteResponse GenerateCollectionNote(GenerateCollectionNoteRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();
            GenerateCollectionNoteResponse response = new GenerateCollectionNoteResponse ();
            // Declared outside the using so the tokens read from the operation survive past the
            // disposal of the first session and can go into the follow-up request.
            Guid concurrencyTokenCollectionNote;
            Guid concurrencyTokenManifest;

            using (NHibernateSession.Current = NHibernateSessionFactory.OpenSession(tenantId))
            {
                GenerateCollectionNoteOperation op = new GenerateCollectionNoteOperation(request, response);
                op.Execute();
                // response is reassigned from op.Response because it is reused after the block to
                // build the follow-up request and is the object finally returned.
                response = op.Response;
                concurrencyTokenCollectionNote = op.ConcurrencyTokenCollectionNote;
                concurrencyTokenManifest = op.ConcurrencyTokenManifest;
            }

            // Runs only after the first session's using block has ended.
            // GetCollectionDeliveryNotes opens its own session and sets NHibernateSession.Current
            // itself, so the generated note is read back in a fresh session.
            GetCollectionDeliveryNotesResponse result = GetCollectionDeliveryNotes(new GetCollectionDeliveryNotesRequest
            {
                CallingAssembly = typeof(GetCollectionDeliveryNotesRequest).AssemblyQualifiedName,
                EntityId = response.EntityId ?? Guid.Empty,
                ParentIdentifierForRetrievingPrintedDocuments = response.ParentIdentifierForRetrievingPrintedDocuments,
                ConcurrencyToken = concurrencyTokenCollectionNote,
                ManifestConcurrencyToken = concurrencyTokenManifest
            });

            // Only the notes and the three manifest fields are copied. Every other field of the
            // response stays as the generate operation left it.
            response.CollectionNotes = result.CollectionNotes;
            response.ManifestReportedStatus = result.ManifestReportedStatus;
            response.ManifestOriginalGuid = result.ManifestOriginalGuid;
            response.ManifestRepeatNumber = result.ManifestRepeatNumber;
            return response;
        }

        /// <summary>
        /// Same pattern as PrintCollectionNote, for delivery notes.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public PrintDeliveryNoteResponse PrintDeliveryNote(PrintDeliveryNoteRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();
            PrintDeliveryNoteResponse response = new PrintDeliveryNoteResponse();

            using (NHibernateSession.Current = NHibernateSessionFactory.OpenSession(tenantId))
            {
                PrintDeliveryNoteOperation op = new PrintDeliveryNoteOperation(request, response);
                op.Execute();
                return op.Response;
            }
        }

        /// <summary>
        /// Mirrors GenerateCollectionNote, but passes the delivery note token and copies
        /// DeliveryNotes instead of CollectionNotes.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public GenerateDeliveryNoteResponse GenerateDeliveryNote(GenerateDeliveryNoteRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();
            GenerateDeliveryNoteResponse response = new GenerateDeliveryNoteResponse ();
            Guid concurrencyTokenDeliveryNote;
            Guid concurrencyTokenManifest;

            using (NHibernateSession.Current = NHibernateSessionFactory.OpenSession(tenantId))
            {
                GenerateDeliveryNoteOperation op = new GenerateDeliveryNoteOperation(request, response);
                op.Execute();
                response = op.Response;
                concurrencyTokenDeliveryNote = op.ConcurrencyTokenDeliveryNote;
                concurrencyTokenManifest = op.ConcurrencyTokenManifest;
            }

            // Called after the first session is disposed, as in GenerateCollectionNote, so the
            // read-back uses its own session.
            GetCollectionDeliveryNotesResponse result = GetCollectionDeliveryNotes(new GetCollectionDeliveryNotesRequest
            {
                CallingAssembly = typeof(GetCollectionDeliveryNotesRequest).AssemblyQualifiedName,
                EntityId = response.EntityId ?? Guid.Empty,
                ParentIdentifierForRetrievingPrintedDocuments = response.ParentIdentifierForRetrievingPrintedDocuments,
                ConcurrencyToken = concurrencyTokenDeliveryNote,
                ManifestConcurrencyToken = concurrencyTokenManifest
            });

            // Only the delivery notes and the three manifest fields are taken from the read-back
            // result.
            response.DeliveryNotes = result.DeliveryNotes;
            response.ManifestReportedStatus = result.ManifestReportedStatus;
            response.ManifestOriginalGuid = result.ManifestOriginalGuid;
            response.ManifestRepeatNumber = result.ManifestRepeatNumber;
            return response;
        }

        /// <summary>
        /// Authorisation names the SaveVehicleRegistration action rather than the default, so
        /// listing requires the same action as saving.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation(Action = StandaloneSecureOperations.SaveVehicleRegistration)]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public GetVehicleRegistrationsResponse GetVehicleRegistrations(GetVehicleRegistrationsRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();

            // The setting operation is built from the request, and the Update and Delete handlers
            // are subscribed before Execute so it has save and delete routines to call.
            OperationSetting<VehicleRegistration> op = new OperationSetting<VehicleRegistration>(request);
            op.Update += VehicleRegistration.SaveVehicleRegistration;
            op.Delete += VehicleRegistration.DeleteVehicleRegistration;
            // The tenant id goes straight to BaseSetting.Execute. This method opens no NHibernate
            // session itself.
            BaseSetting<VehicleRegistration>.Execute(op, tenantId);

            // The list is read from op only after Execute has run.
            return new GetVehicleRegistrationsResponse { VehicleRegistrations = op.GetAll() };
        }

        /// <summary>
        /// Uses the default authorisation, unlike the list, save and delete methods, but wires the
        /// same two handlers.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public GetVehicleRegistrationResponse GetVehicleRegistration(GetVehicleRegistrationRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();

            OperationSetting<VehicleRegistration> op = new OperationSetting<VehicleRegistration>(request);
            op.Update += VehicleRegistration.SaveVehicleRegistration;
            op.Delete += VehicleRegistration.DeleteVehicleRegistration;
            BaseSetting<VehicleRegistration>.Execute(op, tenantId);

            // GetEntityById looks up the entity named by request.EntityId after Execute has run.
            return new GetVehicleRegistrationResponse { VehicleRegistration = op.GetEntityById(request.EntityId) };
        }
        
        /// <summary>
        /// Authorised with the SaveVehicleRegistration action and wired with both handlers like the
        /// other vehicle registration methods.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation(Action = StandaloneSecureOperations.SaveVehicleRegistration)]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public SaveVehicleRegistrationResponse SaveVehicleRegistration(SaveVehicleRegistrationRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();

            OperationSetting<VehicleRegistration> op = new OperationSetting<VehicleRegistration>(request);
            op.Update += VehicleRegistration.SaveVehicleRegistration;
            op.Delete += VehicleRegistration.DeleteVehicleRegistration;
            BaseSetting<VehicleRegistration>.Execute(op, tenantId);

            // Returns the id that TemporaryIds maps request.EntityId to after Execute, not
            // request.EntityId itself.
            return new SaveVehicleRegistrationResponse { EntityId = op.TemporaryIds[request.EntityId] };
        }

        /// <summary>
        /// Authorised with the DeleteVehicleRegistration action rather than the save action.
        /// </summary>
        [ExecutionTimeAspect]
        [ServiceOperationAuthorisation(Action = StandaloneSecureOperations.DeleteVehicleRegistration)]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public DeleteVehicleRegistrationResponse DeleteVehicleRegistration(DeleteVehicleRegistrationRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();

            OperationSetting<VehicleRegistration> op = new OperationSetting<VehicleRegistration>(request);
            // Only the Delete handler is subscribed here, unlike the other vehicle registration
            // methods.
            op.Delete += VehicleRegistration.DeleteVehicleRegistration;
            BaseSetting<VehicleRegistration>.Execute(op, tenantId);

            // The response carries no data; success is shown only by the call returning.
            return new DeleteVehicleRegistrationResponse();
        }

        /// <summary>
        /// Has no ExecutionTimeAspect, unlike the other operations here, though it keeps the other
        /// four aspects.
        /// </summary>
        [ServiceOperationAuthorisation]
        [LoggingAspect]
        [PassportSecurityBoundary]
        [MultiTenancyBoundary]
        public GetDriverIdentificationTypesResponse GetDriverIdentificationTypes(GetDriverIdentificationTypesRequest request)
        {
            Guid tenantId = SecurityService.GetTenantIdFromSecurityContext();
            var response = new GetDriverIdentificationTypesResponse();

            // The session is held in a local and passed to
            // OperationContracts.GetDriverIdentificationTypes instead of being assigned to
            // NHibernateSession.Current. It is disposed when the using ends, after the list has
            // been stored on the response.
            using (var session = NHibernateSessionFactory.OpenSession(tenantId))
            {
                response.DriverIdentificationTypes = OperationContracts.GetDriverIdentificationTypes(session, request);
            }

            return response;
        }
    }
}
