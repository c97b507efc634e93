using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;

namespace CYRETIX.Sequoia.LookupService
{
    public partial class LookupService : CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts.ILookupService
    {
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetBadgeLookupsResponse GetBadgeLookups(GetBadgeLookupsRequest request)
        {
            return new BadgeLookupQueryOperation().Execute(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetUnLocationLookupsResponse GetUnLocationLookups(GetUnLocationLookupsRequest request)
        {
            return new UnLocationLookupQueryOperation().Execute(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetSdcCodeLookupsResponse GetSdcCodeLookups(GetSdcCodeLookupsRequest request)
        {
            return new SdcCodeLookupQueryOperation().Execute(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAirCarrierLookupsResponse GetAirCarrierLookups(GetAirCarrierLookupsRequest request)
        {
            return new AirCarrierLookupQueryOperation().Execute(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAgentLookupsResponse GetAgentLookups(GetAgentLookupsRequest request)
        {
            return new AgentLookupQueryOperation().Execute(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetShedLookupsResponse GetShedLookups(GetShedLookupsRequest request)
        {
            return new ShedLookupQueryOperation().Execute(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCustomsStatusLookupsResponse GetCustomsStatusLookups(GetCustomsStatusLookupsRequest request)
        {
            return new CustomsStatusLookupQueryOperation().Execute(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDeclarationTypeLookupsResponse GetDeclarationTypeLookups(GetDeclarationTypeLookupsRequest request)
        {
            return new DeclarationTypeLookupQueryOperation().Execute(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetEntryRouteLookupsResponse GetEntryRouteLookups(GetEntryRouteLookupsRequest request)
        {
            return new EntryRouteLookupQueryOperation().Execute(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetTransportModeLookupsResponse GetTransportModeLookups(GetTransportModeLookupsRequest request)
        {
            return new TransportModeLookupQueryOperation().Execute(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetRepresentationLookupsResponse GetRepresentationLookups(GetRepresentationLookupsRequest request)
        {
            return new RepresentationLookupQueryOperation().Execute(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetEuCustomsOfficeLookupsResponse GetEuCustomsOfficeLookups(GetEuCustomsOfficeLookupsRequest request)
        {
            return new EuCustomsOfficeLookupQueryOperation().Execute(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetStatusOfExportEntryLookupsResponse GetStatusOfExportEntryLookups(GetStatusOfExportEntryLookupsRequest request)
        {
            return new StatusOfExportEntryLookupQueryOperation().Execute(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAiStatementCodeLookupsResponse GetAiStatementCodesLookups(GetAiStatementCodeLookupsRequest request)
        {
            return new AiStatementCodeLookupQueryOperation().Execute(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetExternalJobReferenceTypeLookupsResponse GetExternalJobReferenceTypeLookups(GetExternalJobReferenceTypeLookupsRequest request)
        {
            return new ExternalJobReferenceTypeLookupQueryOperation().Execute(request);
        }
    }
}
