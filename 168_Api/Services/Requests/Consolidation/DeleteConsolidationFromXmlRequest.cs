/*
 * Handles an XML request to delete one consolidation. It validates the XML against a schema file,
 * deserializes an identifier, and finds the consolidation either by its reference or by master and
 * house document numbers. It refuses deletion for two specific states, then asks the consolidation
 * service to delete the match. Every outcome is reported through the returned SequoiaApiResponse:
 * failures add entries to Errors and success sets ReturnValue to "True". The calling user id is
 * kept in a field and read only when the service client is first built. Later calls on the same
 * instance therefore reuse the client and credential created with the first id.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.Consolidation
{
    public class DeleteConsolidationFromXmlRequest
    {
        /// <summary>
        /// Static, so every instance writes through the same logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IUnityContainer m_Container;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IConsolidationServiceClient m_ConsolidationServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private Guid m_CallingUserId;

        /// <summary>
        /// Builds the client on first use and caches it. The credential takes m_CallingUserId as it
        /// is at that moment, so the id must be set before any service call.
        /// </summary>
        private IConsolidationServiceClient ConsolidationServiceClient
        {
            get
            {
                if (m_ConsolidationServiceClient != null)
                {
                    return m_ConsolidationServiceClient;
                }
                m_ConsolidationServiceClient = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();
                var credentials = m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Identity.ICredential>();
                credentials.UserId = m_CallingUserId;
                m_ConsolidationServiceClient.Credential = credentials;
                return m_ConsolidationServiceClient;
            }
        }

        public DeleteConsolidationFromXmlRequest(IUnityContainer injectionContainer)
        {
            m_Container = injectionContainer;
            m_XmlSerialization = m_Container.Resolve<IXmlSerialization>();
            m_ServiceClientFactory = m_Container.Resolve<IServiceClientFactory>();
            m_DomainEntitiesProvider = m_Container.Resolve<IDomainEntitiesProvider>();
        }

        public SequoiaApiResponse DeleteConsolidation(DeleteRequest request, Guid callingUserId)
        {
            // Stored before anything touches ConsolidationServiceClient, because the lazy getter
            // reads it when creating the credential.
            m_CallingUserId = callingUserId;
            var response = new SequoiaApiResponse();
            var xsdValidationFileName = GetXsdFileName();
            // On schema failure the errors are already in the response, so deserialization is
            // never attempted.
            if (!ValidateXmlInput(request.Content, xsdValidationFileName, response))
            {
                return response;
            }

            Logger.Debug("Deserializing xml object to consolidation identifier");
            var consolidationIdentifier = m_XmlSerialization.DeserializeFromXml<consolidationIdentifier>(request.Content);
            if (consolidationIdentifier == null)
            {
                Logger.Debug(x => x.Message("Unable to deserialize XML content {0}", request.Content));
                response.Errors.Add(new ErrorResponse(string.Format("Unable to deserialize XML content {0}", request.Content)));
                return response;
            }

            // Item holds a string when the identifier type is a reference and a key object
            // otherwise; the type check below picks which cast applies.
            var consolidationIdentifierItem = consolidationIdentifier.consolidationIdentity.Item;
            IConsolidation matchingConsolidation;
            if (consolidationIdentifier.consolidationIdentity.IdentifierType == ConsolidationIdentifierType.ConsolidationReference)
            {
                var consolidationReference = consolidationIdentifierItem as string;
                var query = new SequoiaQuery(String.Format("[ConsolidationReference]='{0}'", EscapeQueryValue(consolidationReference)));
                matchingConsolidation = ConsolidationServiceClient.GetConsolidation(query);
                if (matchingConsolidation == null)
                {
                    GenerateNoMatchFoundErrorResponse(response, consolidationReference);
                    return response;
                }
            }
            else
            {
                // A natural key is matched on its master document, its house document or absence
                // of one, and a not-deleted flag.
                var key = consolidationIdentifierItem as consolidationIdentityTypeConsolidationKey;
                ISequoiaQuery query = ConstructQueryFromNaturalKey(key);
                matchingConsolidation = ConsolidationServiceClient.GetConsolidation(query);
                if (matchingConsolidation == null)
                {
                    GenerateNoMatchFoundErrorResponse(response, null, key);
                    return response;
                }
            }
            // Status is checked only after a match is found. A blocked state returns the generic
            // heading plus this message and never reaches the delete call.
            if (InValidConsolidationStatus(matchingConsolidation))
            {
                GenerateSingleErrorResponse(response, "Current status prevents deletion of the Consolidation");
                return response;
            }
            return DoDeleteConsolidation(matchingConsolidation, response);
        }

        /// <summary>
        /// A non-empty reference is shown as-is; otherwise the message is built from the key. For
        /// example, master "M1" with house "H2" gives "No Consolidation exists matching M1 H2".
        /// </summary>
        private void GenerateNoMatchFoundErrorResponse(SequoiaApiResponse response, string consolidationReference, consolidationIdentityTypeConsolidationKey key = null)
        {
            if (!string.IsNullOrEmpty(consolidationReference))
            {
                GenerateSingleErrorResponse(response,
                    $"No Consolidation exists matching {consolidationReference}");
                return;
            }
            var keyToValidate = FormatKeyToDisplayInErrorResponse(key);
            GenerateSingleErrorResponse(response,
                $"No Consolidation exists matching {keyToValidate}");
        }

        /// <summary>
        /// The master reference is always appended; the house reference follows after one space
        /// only when non-empty, so master "M1" with no house gives just "M1".
        /// </summary>
        private string FormatKeyToDisplayInErrorResponse(consolidationIdentityTypeConsolidationKey key)
        {
            var keyToDisplay = new System.Text.StringBuilder();
            keyToDisplay.Append(key.masterReference);
            if (!String.IsNullOrEmpty(key.houseReference))
            {
                keyToDisplay.Append($" {key.houseReference}");
            }
            return keyToDisplay.ToString();
        }

        /// <summary>
        /// Example: master "M1" with no house gives [MasterDocument] = 'M1' And ([HouseDocument] =
        /// '' OR [HouseDocument] IS NULL) AND IsDeleted = 0.
        /// </summary>
        private SequoiaQuery ConstructQueryFromNaturalKey(consolidationIdentityTypeConsolidationKey naturalKey)
        {
            return new SequoiaQuery(string.Format("[MasterDocument] = '{0}' And {1} AND IsDeleted = 0", EscapeQueryValue(naturalKey.masterReference), ConstructHouse(naturalKey.houseReference)));
        }

        private string ConstructHouse(string houseReference)
        {
            // A missing house reference matches rows whose house document is stored either as
            // empty text or as NULL.
            return !String.IsNullOrEmpty(houseReference) ? $"[HouseDocument] = '{EscapeQueryValue(houseReference)}'" : "([HouseDocument] = '' OR [HouseDocument] IS NULL)";
        }

        private static string EscapeQueryValue(string value)
        {
            // Doubles single quotes so input cannot end the quoted literal early; null passes
            // through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns true when the state id equals either of two fixed identifiers, which blocks
        /// deletion. ConsolidationState is dereferenced directly, so it must be populated on the
        /// match.
        /// </summary>
        private static bool InValidConsolidationStatus(IConsolidation match)
        {
            return match.ConsolidationState.Id == Guid.Parse("06B1694F-6C97-46A6-BE0F-9E4B00E27B61") ||
                   match.ConsolidationState.Id == Guid.Parse("EAC03B2E-7C0C-4E88-8AD0-9E4B00E274B7");
        }

        /// <summary>
        /// The specific fault is caught first so its service message reaches the caller verbatim.
        /// Any other exception is logged in full and replaced with a generic message pointing to
        /// the logs.
        /// </summary>
        private SequoiaApiResponse DoDeleteConsolidation(IConsolidation consolidationToDelete, SequoiaApiResponse response)
        {
            try
            {
                IEntityIdentifier identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(consolidationToDelete.Id);
                ConsolidationServiceClient.DeleteConsolidation(identifier);
                response.ReturnValue = "True";
                return response;
            }
            catch (System.ServiceModel.FaultException<UnableToDeleteConsolidationFault> ex)
            {
                GenerateSingleErrorResponse(response, ex.Message);
                return response;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to delete a consolidation").Exception(ex));
                GenerateSingleErrorResponse(response, "Failed to delete consolidation, see error logs for further details");
                return response;
            }
        }


        private void GenerateSingleErrorResponse(SequoiaApiResponse response, string messageToDisplay)
        {
            // Each error produces two entries, a fixed heading followed by the specific message,
            // so Errors.Count grows by two per call.
            response.Errors.Add(new ErrorResponse("Errors occured mapping XML to Sequoia data model."));
            response.Errors.Add(new ErrorResponse($"{messageToDisplay}"));
        }

        /// <summary>
        /// Returns true only when the validator reports no errors. All schema errors are grouped
        /// under one ErrorResponse titled from the resource string.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdFileName, SequoiaApiResponse response)
        {
            var xmlDocumentValidator = m_Container.Resolve<IXmlDocumentValidator>();
            var errors = xmlDocumentValidator.ValidateXml(xmlInput, xsdFileName);

            var isXmlValid = errors.Count <= 0;
            if (!isXmlValid)
            {
                var errorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (var error in errors)
                {
                    errorResponse.AddError(error);
                }
                response.Errors.Add(errorResponse);
            }

            return isXmlValid;
        }

        private string GetXsdFileName()
        {
            // The only schema used; it is passed by name to the resolved validator.
            return "ConsolidationIdentifier.xsd";
        }
    }
}
