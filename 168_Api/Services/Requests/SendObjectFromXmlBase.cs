/*
 * Runs the send pipeline for an XML request. SendRecord builds the response and gets a persistence
 * controller for the transaction id. DoSend then validates the request against the subclass XSD,
 * maps it to a business object, runs the object's Error and Exception checks, resolves a gateway
 * and calls the subclass SendMessage. Each failed step adds an ErrorResponse and stops the chain.
 * Unexpected exceptions are logged under a GUID and reported as one error, and the controller is
 * cleared in finally.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Validation;
using S = CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Service.Common.Services;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using Microsoft.Practices.Unity;
using ErrorResponse = CYRETIX.Sequoia.Api.Contracts.DataContracts.Response.ErrorResponse;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal abstract partial class SendObjectFromXmlBase<TBusinessObject>
        where TBusinessObject : CYRETIXBusinessObject
    {
        /// <summary>
        /// Inserted into log and error texts. It defaults to the save description, and subclasses
        /// may overwrite it in their constructors.
        /// </summary>
        protected string ProcessDescription { get; set; }

        protected ILoggingService Logger { get; set; }

        protected IUnityContainer InjectionContainer { get; set; }

        protected ISendMessageService SendMessageService { get; set; }

        protected SendObjectFromXmlBase(ILoggingService logger, IUnityContainer injectionContainer, ISendMessageService sendMessageService)
        {
            Logger = logger;
            InjectionContainer = injectionContainer;
            SendMessageService = sendMessageService;
            ProcessDescription = S.Resources.SaveProcessDescription;
        }

        protected abstract string GetMappingClassName();

        protected abstract string GetXsdFileName();

        protected abstract string GetGatewayName(TBusinessObject businessObject);


        /// <summary>
        /// transactionId defaults to "" and is passed to the provider unchanged. A null or empty
        /// request gets one error without any container call. The same response object made at the
        /// start is returned with all errors collected.
        /// </summary>
        public SequoiaApiResponse SendRecord(string request, string transactionId = "")
        {
            var response = MakeApiResponse();

            var xsdFileName = GetXsdFileName();
            var mappingClassName = GetMappingClassName();

            Logger.Debug(string.Format("Starting process to {0} a {1}", ProcessDescription, typeof (TBusinessObject)));

            if (!string.IsNullOrEmpty(request))
            {
                // Declared outside the try so the finally block can reach it. It stays null if
                // resolving the provider or getting the controller throws, and then nothing is
                // cleared.
                IPersistenceController persistenceController = null;

                try
                {
                    var persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
                    persistenceController = persistenceControllerProvider.GetPersistenceController(transactionId);

                    DoSend(request, xsdFileName, mappingClassName, response, persistenceController);
                }
                catch (Exception ex)
                {
                    var exceptionCode = LogError(Logger, ex);
                    // Only the exception code reaches the caller's text, not the exception
                    // message. The exception object is passed on as the last argument for
                    // overrides.
                    GenerateErrorResponseOnException(response,
                        string.Format(S.Resources.ProcessFailedUnexpectedlyErrorMessage, ProcessDescription),
                        string.Format(S.Resources.ProcessFailedWithCodeMessage, ProcessDescription, exceptionCode),
                        string.Format(S.Resources.ProcessExceptionOccuredMessage, ProcessDescription),
                        ex);
                }
                finally
                {
                    // Clear runs after success, after early returns in DoSend and after
                    // exceptions, so no controller state is left over between calls.
                    if (persistenceController != null)
                    {
                        persistenceController.Clear();
                    }
                }
            }
            else
            {
                GenerateSingleErrorResponse(response,
                    S.Resources.RequestInvalidMessage,
                    S.Resources.SendDeclarationRequestErrorTitle,
                    S.Resources.NoDeclarationDetailsToSendMessage);
            }

            return response;
        }

        /// <summary>
        /// The default ignores the exception and writes one error. Subclasses can override this to
        /// report the exception in another way.
        /// </summary>
        protected virtual void GenerateErrorResponseOnException(SequoiaApiResponse response, string header, string caption, string errorMessage, Exception exception)
        {
            GenerateSingleErrorResponse(response, header, caption, errorMessage);
        }

        /// <summary>
        /// Returns a blank response. Subclasses can override it to preset ReturnValue, for example
        /// to "False".
        /// </summary>
        protected virtual SequoiaApiResponse MakeApiResponse()
        {
            return new SequoiaApiResponse();
        }

        /// <summary>
        /// Each guard returns early and leaves ReturnValue as MakeApiResponse set it. The order
        /// matters: schema validation runs before mapping, and object validation runs before the
        /// gateway lookup and the send.
        /// </summary>
        private void DoSend(string request, string xsdFileName, string mappingClass, SequoiaApiResponse response, IPersistenceController persistenceController)
        {
            if (!ValidateXmlInput(request, xsdFileName, response))
            {
                return;
            }

            TBusinessObject businessObject = DoMapping(request, mappingClass, response, persistenceController);

            // A null business object ends the send here, and this method adds no error.
            if (BusinessObjectFunctions.IsBusinessObjectNull(businessObject))
            {
                return;
            }

            // Only Error and Exception failures count. Each failure becomes its own ErrorResponse,
            // so three failures give three entries, and the gateway is never looked up.
            IFailedValidationResult[] failedValidationResults = businessObject.ValidateThis(FailedValidationType.Error | FailedValidationType.Exception).ToArray();
            if (failedValidationResults.Length > 0)
            {
                foreach (IFailedValidationResult failedValidationResult in failedValidationResults)
                {
                    GenerateSingleErrorResponse(response,
                        S.Resources.RequestInvalidMessage,
                        S.Resources.SendDeclarationRequestErrorTitle,
                        failedValidationResult.ErrorMessage);
                }
                return;
            }

            var gatewayName = GetGatewayName(businessObject);

            // A null or empty gateway name stops the call before any message is sent.
            if (string.IsNullOrEmpty(gatewayName))
            {
                GenerateSingleErrorResponse(response,
                    S.Resources.RequestInvalidMessage,
                    S.Resources.SendDeclarationRequestErrorTitle,
                    "Unable to determine Gateway, the badge code must have a single gateway associated to it.");
                return;
            }

            Logger.Debug("Business object has been created/updated.");

            // The bool result is stored as "True" or "False" with the invariant culture and parsed
            // back by Convert.ToBoolean. "False" adds an error, and ReturnValue stays "False".
            response.ReturnValue = SendMessage(businessObject, gatewayName, SendMessageService, persistenceController).ToString(CultureInfo.InvariantCulture);

            if (!Convert.ToBoolean(response.ReturnValue))
            {
                GenerateSingleErrorResponse(response,
                    S.Resources.RequestInvalidMessage,
                    S.Resources.SendDeclarationRequestErrorTitle,
                    "Unable to Send Message.");
            }
        }

        /// <summary>
        /// Each call appends one new ErrorResponse, headed by header and holding the single
        /// errorMessage.
        /// </summary>
        protected void GenerateSingleErrorResponse(SequoiaApiResponse response, string header, string caption, string errorMessage)
        {
            var error = new ErrorResponse(header);
            error.AddError(errorMessage);
            response.Errors.Add(error);
        }

        /// <summary>
        /// The GUID goes into the formatted log message and is returned, so the error reported to
        /// the caller can be matched to the log entry.
        /// </summary>
        protected Guid LogError(ILoggingService logger, Exception ex)
        {
            var id = Guid.NewGuid();
            var message = string.Format(S.Resources.ExceptionOccured, id, ex.Message);
            logger.Error(message, ex);
            return id;
        }

        protected abstract  bool SendMessage(TBusinessObject businessObject, string gatewayName, ISendMessageService sendMessageService, IPersistenceController persistenceController);
        
        /// <summary>
        /// The validator is resolved from the container on each call. All of its messages go into
        /// one ErrorResponse. The method returns true only when the list is empty.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            List<string> util = InjectionContainer.Resolve<IXmlDocumentValidator>().ValidateXml(xmlInput, xsdDocumentFileName);
            var errorsFound = util.Count > 0;
            if (errorsFound)
            {
                var error = new ErrorResponse(S.Resources.XmlSchemaValidationFailedTitle);
                foreach (string message in util)
                {
                    error.AddError(message);
                }
                response.Errors.Add(error);
            }

            return (!errorsFound);
        }
    }
}
