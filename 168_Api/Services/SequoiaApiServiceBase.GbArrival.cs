/*
 * Handles an export GB declaration arrival sent as XML. It checks the payload against
 * DepArrival.xsd, deserializes it, and resolves its goods location to a UN location lookup and
 * then a badge lookup. It then makes sure a DEP header exists for the matching declaration and
 * sends a DEP arrival for that header. Validation and lookup failures are added to the response as
 * errors and returned, not thrown, and ReturnValue becomes "True" only after an arrival send has
 * completed. Exceptions are caught only inside the try block that covers the declaration lookup
 * and the three arrival branches.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Dep;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DepService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Service.Common;
using Microsoft.Practices.Unity;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Api.Common.Domain;

namespace CYRETIX.Sequoia.Api.Services
{
    public abstract partial class SequoiaApiServiceBase : BaseService, IPolicyRetriever
    {
        public SequoiaApiResponse ArriveExportGbDeclaration(SendRequest sendRequest)
        {
            LogCaller();

            var response = new SequoiaApiResponse();
            // Schema validation runs before the empty-content check below, so the raw content
            // reaches ValidateXmlInput even when it is null or empty. On failure this method adds
            // no error of its own and returns the response as it stands.
            if (!ValidateXmlInput(sendRequest.Content, "DepArrival.xsd", response))
            {
                Logger.Debug(x => x.Message("Failed to validate XML"));
                return response;
            }

            if ( string.IsNullOrEmpty(sendRequest.Content))
            {
                GenerateSingleErrorResponse(response, 
                                            "Invalid Xml Input", 
                                            "Xml input to send dep arrival is invalid");
                return response;
            }

            var xmlSerialization = InjectionContainer.Resolve<IXmlSerialization>();
            var arriveExportGbDeclaration = xmlSerialization.DeserializeFromXml<arriveExportGbDeclaration>(
                                                        sendRequest.Content);

            // A null result means the content could not be mapped to arriveExportGbDeclaration.
            // Both the log entry and the returned error repeat the whole raw content.
            if (arriveExportGbDeclaration == null)
            {
                Logger.Debug(x => x.Message(string.Format("Unable to deserialize XML content {0}", sendRequest.Content)));
                response.Errors.Add(new ErrorResponse(
                                    string.Format("Unable to deserialize XML content {0}", 
                                    sendRequest.Content)));
                return response;
            }

            var serviceClientFactory = InjectionContainer.Resolve<IServiceClientFactory>();
            var depServiceClient = serviceClientFactory.GetServiceClient<IDepServiceClient>();
            var domainEntitiesProvider = InjectionContainer.Resolve<IDomainEntitiesProvider>();
            var persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
           
            // The caller's user id goes onto a new credential on the DEP client here. This happens
            // before the branches below call CreateDepHeader or GetDepHeaderLinkedToDeclaration
            // through that client.
            var userId = GetUserIdFromOperationContext(persistenceControllerProvider);
            
            depServiceClient.Credential = domainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            depServiceClient.Credential.UserId = userId;

            var declarationServiceClient = serviceClientFactory.GetServiceClient<IDeclarationServiceClient>();
            var entityLinkingServiceClient = serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            var sequoiaEntityLookupService = InjectionContainer.Resolve<ISequoiaEntityLookupService>();
            // The port code taken from the goods location is placed inside a quoted filter
            // literal. A null code becomes an empty string, and each single quote is doubled so
            // the value stays inside the quotes, for example AB'C becomes 'AB''C'.
            var depUnLocation = sequoiaEntityLookupService.GetSingleLookup<IUnLocationLookup>(string.Format("IataPortCode = '{0}'", 
                                                                    (GetDepUnLocationCodeFromGoodsLocation(arriveExportGbDeclaration.goodsLocation) ?? string.Empty).Replace("'", "''")));
        
            // The message calls GetDepUnLocationCodeFromGoodsLocation again, so the reported code
            // is the raw value before escaping.
            if (depUnLocation == null)
            {
                Logger.Debug(x => x.Message(string.Format("Unable to find port code of {0}",
                            GetDepUnLocationCodeFromGoodsLocation(arriveExportGbDeclaration.goodsLocation))));

                response.Errors.Add(new ErrorResponse(
                                    string.Format("Goods Location port code: [{0}] must be valid port code.",
                                    GetDepUnLocationCodeFromGoodsLocation(arriveExportGbDeclaration.goodsLocation))));
                return response;
            }
        
            // The badge is looked up by the role code from the goods location together with the id
            // of the UN location found above. The same null-to-empty and quote-doubling rule
            // applies to the role code, and the id is inserted as it is.
            var depBadgeLookup = sequoiaEntityLookupService.GetSingleLookup<IBadgeLookup>(
                                            string.Format("Role = '{0}' AND UnLocationID = '{1}'",
                                                (GetDepBadgeCodeFromGoodsLocation(arriveExportGbDeclaration.goodsLocation) ?? string.Empty).Replace("'", "''"),
                                                depUnLocation.Id));

            // When no badge matches both the role and the location, the goods location is not
            // treated as a configured DEP, and the error quotes the whole goods location value.
            if (depBadgeLookup == null)
            {
                Logger.Debug(
                    x => x.Message(string.Format(
                        "Goods Location: [{0}] must be a configured DEP within Sequoia",
                        arriveExportGbDeclaration.goodsLocation)));

                response.Errors.Add(new ErrorResponse(
                                        string.Format("Goods Location: [{0}] must be a configured DEP within Sequoia.",
                                        arriveExportGbDeclaration.goodsLocation)));
                return response;
            }

            // Only the declaration lookup and the three branches below sit inside this try.
            // Exceptions thrown by the resolves and lookups above are not caught here.
            try
            {
                // The existing declaration is looked up by the DUCR and its part number, both
                // taken from the payload's declaration identity.
                var existingDeclaration =
                    declarationServiceClient.GetGbDeclarationByDucr(
                        arriveExportGbDeclaration.declarationIdentity.declarationUcr,
                        arriveExportGbDeclaration.declarationIdentity.declarationUcrPartNumber);

                // If no declaration matches, a new DEP header is built from the payload and the
                // badge lookup, and the arrival is sent for it. This branch links the header to
                // neither a declaration nor a job.
                if (existingDeclaration == null)
                {
                    Logger.Debug(
                        x => x.Message(
                            string.Format(
                                "No existing declaration found, about to create a new DEP header record and send DEP arrival message for DEP Identity: [{0}]",
                                FormatLogOutput(arriveExportGbDeclaration.declarationIdentity))));

                    var depHeader = CreateDepHeader(depServiceClient,
                        MapDeSerializedXmlPayloadToDepHeader(arriveExportGbDeclaration,
                                                                domainEntitiesProvider, depBadgeLookup));

                    SendDepArrival(GetEntityIdentifier<IDepHeader>(domainEntitiesProvider,depHeader.Id));
                    response.ReturnValue = "True";
                }
                else
                {
                    // A declaration was found, so the next step depends on whether a DEP header is
                    // already linked to it.
                    var depHeaderLinkedToDeclaration = depServiceClient
                                        .GetDepHeaderLinkedToDeclaration(
                                        GetEntityIdentifier<IGbDeclaration>(domainEntitiesProvider,existingDeclaration.Id));

                    if (depHeaderLinkedToDeclaration != null)
                    {
                        Logger.Debug(
                            x => x.Message(
                                string.Format("Declaration with identity matching: [{0}] is linked to Dep Header ID: [{1}]",
                                FormatLogOutput(arriveExportGbDeclaration.declarationIdentity),
                                depHeaderLinkedToDeclaration.Id)));

                        Logger.Debug(x => x.Message("Abount to sent arrival message"));
                       
                        // The header is already linked to the declaration, so it is reused. Only
                        // the job link is made here before the arrival is sent for that existing
                        // header.
                        LinkDepHeaderToJob(domainEntitiesProvider, entityLinkingServiceClient, 
                                            GetEntityIdentifier<IDepHeader>(domainEntitiesProvider,
                                            depHeaderLinkedToDeclaration.Id), 
                                            GetEntityIdentifier<IGbDeclaration>(domainEntitiesProvider, existingDeclaration.Id));

                        SendDepArrival(GetEntityIdentifier<IDepHeader>(domainEntitiesProvider,depHeaderLinkedToDeclaration.Id));
                        response.ReturnValue = "True";
                    }
                    else
                    {
                        // No header is linked yet, so the steps run in this order: create the
                        // header, link it to the declaration, link it to the job, then send the
                        // arrival. If a later step throws, the catch reports the error, and
                        // nothing in this method undoes the steps already completed.
                        var depHeader = CreateDepHeader(depServiceClient,
                                                    MapDeSerializedXmlPayloadToDepHeader(arriveExportGbDeclaration,
                                                                                        domainEntitiesProvider, depBadgeLookup));

                        Logger.Debug(x => x.Message(string.Format("About to link declaration matching identity: [{0}] to Dep Header ID: [{1}]",
                                                                    FormatLogOutput(arriveExportGbDeclaration.declarationIdentity),
                                                                    depHeader.Id)));

                        entityLinkingServiceClient.LinkDepHeaderToDeclaration(GetEntityIdentifier<IDepHeader>(domainEntitiesProvider,depHeader.Id),
                                                                              GetEntityIdentifier<IGbDeclaration>(domainEntitiesProvider,existingDeclaration.Id));

                        LinkDepHeaderToJob(domainEntitiesProvider, entityLinkingServiceClient, 
                                            GetEntityIdentifier<IDepHeader>(domainEntitiesProvider,depHeader.Id), 
                                            GetEntityIdentifier<IGbDeclaration>(domainEntitiesProvider,existingDeclaration.Id));
                        SendDepArrival(GetEntityIdentifier<IDepHeader>(domainEntitiesProvider,depHeader.Id));
                        response.ReturnValue = "True";
                    }
                }
            }
            catch (Exception exception)
            {
                // The error is logged together with the exception. The exception message is also
                // copied into the returned error text, with the declaration identity formatted by
                // FormatLogOutput. ReturnValue is left unset.
                Logger.Error(x => x.Message(string.Format("Unable to send DEP record with DEP identifier of {0}", 
                                                        FormatLogOutput(arriveExportGbDeclaration.declarationIdentity)))
                                                            .Exception(exception));

                response.Errors.Add(new ErrorResponse(
                                    string.Format("Unable to send DEP record with DEP identifier of {0}. The error is {1}",
                                    FormatLogOutput(arriveExportGbDeclaration.declarationIdentity),
                                    exception.Message)));
                return response;
            }
            return response;
        }
    }
}
