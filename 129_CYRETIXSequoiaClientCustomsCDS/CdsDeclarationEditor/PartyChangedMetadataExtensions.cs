/*
 * Fetches the CRM declaration defaults for a party's account and caches them in a shared context
 * dictionary, keyed by the changed party type, so later party-change handlers reuse one service
 * call. A cache hit returns at once. Otherwise the service client and entity provider are resolved
 * from the Unity container, and the defaults are requested for the account built from the party
 * identifier.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Common.Logging;

using CYRETIX.Sequoia.Client.Customs.CDS.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    internal static class PartyChangedMetadataExtensions
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        internal static ICdsCrmDeclarationDefault GetPartyCrmDeclarationDefault(this IDictionary<string, object> context, CdsDeclarationPartyType partyChangedType, Guid? partyIdentifier, IUnityContainer unityContainer)
        {
            object partyCrmDeclarationDefaultObject;
            // A stored entry is returned even when it is null, so a party with no identifier is
            // looked up only once; an object of another type comes back as null through the cast.
            if (context.TryGetValue(partyChangedType.ToString(), out partyCrmDeclarationDefaultObject))
            {
                return partyCrmDeclarationDefaultObject as ICdsCrmDeclarationDefault;
            }

            var serviceClientFactory = unityContainer.Resolve<IServiceClientFactory>();
            var entitiesProvider = unityContainer.Resolve<IDomainEntitiesProvider>();
            var cdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
            ICdsCrmDeclarationDefault partyCrmDeclarationDefault;
            if (partyIdentifier != null)
            {
                var accountIdentifier = entitiesProvider.MakeEntityIdentifier<IAccount>(partyIdentifier.Value);

                try
                {
                    // opted to fail silently as a failure to retrieve defaults should not prevent the CDS page from loading or saving
                    partyCrmDeclarationDefault = cdsDeclarationServiceClient.GetCrmDeclarationDefault(accountIdentifier);
                    // Only a successful call is cached; after an exception nothing is added, so
                    // the next call for the same party type asks the service again.
                    context.Add(partyChangedType.ToString(), partyCrmDeclarationDefault);
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("An unexpected exception occured when getting the CRM Declaration Defaults").Exception(ex));
                    partyCrmDeclarationDefault = null;
                }
            }
            else
            {
                // Caches null under the party type so later calls return early without resolving
                // any services.
                context.Add(partyChangedType.ToString(), null);
                return null;
            }
            return partyCrmDeclarationDefault;
        }

    }
}
