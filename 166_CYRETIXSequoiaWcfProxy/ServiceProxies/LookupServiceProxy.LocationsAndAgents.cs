/*
 * Part of LookupServiceProxy's ILookupService implementation, covering lookups for UN locations,
 * SDC codes, carriers, agents, sheds, customs and declaration codes, routes, transport modes,
 * representation, customs offices, export statuses, statement codes, job reference types and
 * exchange rates. Each method has the same shape: it carries BatchProxyAspect and
 * BatchProxyMethodAspectAttribute, and its body builds a new response of the matching type without
 * reading the request. The methods share no state and need no call order, and whatever the two
 * attributes add happens outside the method bodies.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class LookupServiceProxy : ILookupService
    {
        /// <summary>
        /// Every method in this file carries both attributes, so a lookup added here needs the same
        /// pair to match its neighbours.
        /// </summary>
        [BatchProxyAspect, BatchProxyMethodAspectAttribute]
        public GetUnLocationLookupsResponse GetUnLocationLookups(GetUnLocationLookupsRequest request)
        {
            // A new instance is built on each call, so the body never hands two callers the same
            // response object.
            GetUnLocationLookupsResponse getUnLocationLookupsResponse = new GetUnLocationLookupsResponse();
            return getUnLocationLookupsResponse;
        }

        [BatchProxyAspect, BatchProxyMethodAspectAttribute]
        public GetSdcCodeLookupsResponse GetSdcCodeLookups(GetSdcCodeLookupsRequest request)
        {
            // The parameterless constructor is used, so the members hold whatever defaults the
            // contract type gives them.
            GetSdcCodeLookupsResponse getSdcCodeLookupsResponse = new GetSdcCodeLookupsResponse();
            return getSdcCodeLookupsResponse;

        }


        [BatchProxyAspect, BatchProxyMethodAspectAttribute]
        public GetAirCarrierLookupsResponse GetAirCarrierLookups(GetAirCarrierLookupsRequest request)
        {
            // The request is never dereferenced, so a null request still gets this response from
            // the body.
            GetAirCarrierLookupsResponse getAirCarrierLookupsResponse = new GetAirCarrierLookupsResponse();
            return getAirCarrierLookupsResponse;

        }

        [BatchProxyAspect, BatchProxyMethodAspectAttribute]
        public GetAgentLookupsResponse GetAgentLookups(GetAgentLookupsRequest request)
        {
            // Returned at once, with no members set on the agent response.
            GetAgentLookupsResponse getAgentLookupsResponse = new GetAgentLookupsResponse();
            return getAgentLookupsResponse;

        }

        [BatchProxyAspect, BatchProxyMethodAspectAttribute]
        public GetShedLookupsResponse GetShedLookups(GetShedLookupsRequest request)
        {
            // This follows the same construct-and-return pattern as every other lookup here.
            GetShedLookupsResponse getShedLookupsResponse = new GetShedLookupsResponse();
            return getShedLookupsResponse;

        }

        [BatchProxyAspect, BatchProxyMethodAspectAttribute]
        public GetCustomsStatusLookupsResponse GetCustomsStatusLookups(GetCustomsStatusLookupsRequest request)
        {
            // Nothing from the request, such as a filter, reaches this response in the body.
            GetCustomsStatusLookupsResponse getCustomsStatusLookupsResponse = new GetCustomsStatusLookupsResponse();
            return getCustomsStatusLookupsResponse;
        }

        [BatchProxyAspect, BatchProxyMethodAspectAttribute]
        public GetDeclarationTypeLookupsResponse GetDeclarationTypeLookups(GetDeclarationTypeLookupsRequest request)
        {
            // Only the response type differs from the neighbouring methods.
            GetDeclarationTypeLookupsResponse getDeclarationTypeLookupsResponse = new GetDeclarationTypeLookupsResponse();
            return getDeclarationTypeLookupsResponse;

        }

        [BatchProxyAspect, BatchProxyMethodAspectAttribute]
        public GetEntryRouteLookupsResponse GetEntryRouteLookups(GetEntryRouteLookupsRequest request)
        {
            // This returns a new entry route response with default contents.
            GetEntryRouteLookupsResponse getEntryRouteLookupsResponse = new GetEntryRouteLookupsResponse();
            return getEntryRouteLookupsResponse;
        }

        [BatchProxyAspect, BatchProxyMethodAspectAttribute]
        public GetTransportModeLookupsResponse GetTransportModeLookups(GetTransportModeLookupsRequest request)
        {
            // This returns a new transport mode response with default contents.
            GetTransportModeLookupsResponse getTransportModeLookupsResponse = new GetTransportModeLookupsResponse();
            return getTransportModeLookupsResponse;
        }

        [BatchProxyAspect, BatchProxyMethodAspectAttribute]
        public GetRepresentationLookupsResponse GetRepresentationLookups(GetRepresentationLookupsRequest request)
        {
            // This returns a new representation response with default contents.
            GetRepresentationLookupsResponse getRepresentationLookupsResponse = new GetRepresentationLookupsResponse();
            return getRepresentationLookupsResponse;
        }

        [BatchProxyAspect, BatchProxyMethodAspectAttribute]
        public GetEuCustomsOfficeLookupsResponse GetEuCustomsOfficeLookups(GetEuCustomsOfficeLookupsRequest request)
        {
            // This returns a new EU customs office response with default contents.
            GetEuCustomsOfficeLookupsResponse getEuCustomsOfficeLookupsResponse = new GetEuCustomsOfficeLookupsResponse();
            return getEuCustomsOfficeLookupsResponse;
        }

        [BatchProxyAspect, BatchProxyMethodAspectAttribute]
        public GetStatusOfExportEntryLookupsResponse GetStatusOfExportEntryLookups(GetStatusOfExportEntryLookupsRequest request)
        {
            // This returns a new export entry status response with default contents.
            GetStatusOfExportEntryLookupsResponse getStatusOfExportEntryLookupsResponse = new GetStatusOfExportEntryLookupsResponse();
            return getStatusOfExportEntryLookupsResponse;
        }

        /// <summary>
        /// The method name says "Codes" while its request and response types say "Code"; because
        /// this class implements ILookupService, the method name must match the interface member,
        /// not the type names.
        /// </summary>
        [BatchProxyAspect, BatchProxyMethodAspectAttribute]
        public GetAiStatementCodeLookupsResponse GetAiStatementCodesLookups(GetAiStatementCodeLookupsRequest request)
        {
            GetAiStatementCodeLookupsResponse getAiStatementCodesLookupsResponse = new GetAiStatementCodeLookupsResponse();
            return getAiStatementCodesLookupsResponse;
        }

        [BatchProxyAspect, BatchProxyMethodAspectAttribute]
        public GetExternalJobReferenceTypeLookupsResponse GetExternalJobReferenceTypeLookups(GetExternalJobReferenceTypeLookupsRequest request)
        {
            // The local variable has the same name as its type, which C# allows; the new
            // expression still resolves to the response type.
            GetExternalJobReferenceTypeLookupsResponse GetExternalJobReferenceTypeLookupsResponse = new GetExternalJobReferenceTypeLookupsResponse();
            return GetExternalJobReferenceTypeLookupsResponse;
        }

        [BatchProxyAspect, BatchProxyMethodAspectAttribute]
        public GetExchangeRateLookupsResponse GetExchangeRateLookups(GetExchangeRateLookupsRequest request)
        {
            // Same naming as above: the local shares its type's name, and the body returns it
            // unchanged.
            GetExchangeRateLookupsResponse GetExchangeRateLookupsResponse = new GetExchangeRateLookupsResponse();
            return GetExchangeRateLookupsResponse;
        }
    }
}
