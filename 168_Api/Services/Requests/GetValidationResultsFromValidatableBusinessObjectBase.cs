/*
 * Abstract pipeline that turns a ValidateRecordRequest into a SequoiaValidationResponse for one
 * business object type. GetResponse checks the XML against the subclass's schema, loads entities
 * with the subclass's query through a persistence controller, and requires exactly one match
 * before calling the BeforeValidation hook and the object's ValidateThis. Each failed validation
 * result becomes a ValidationResponse in ReturnValue. Lookup and validation problems are collected
 * into one ErrorResponse, while thrown exceptions are logged under a fresh GUID and reported as a
 * single error that quotes it. The persistence controller is cleared in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Authentication;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Properties;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal abstract class GetValidationResultsFromValidatableBusinessObjectBase<TBusinessObject> where TBusinessObject : CYRETIXBusinessObject
    {
        protected IUnityContainer InjectionContainer { get; set; }
        protected ILoggingService Logger { get; set; }

        protected GetValidationResultsFromValidatableBusinessObjectBase(ILoggingService logger, IUnityContainer injectionContainer)
        {
            Logger = logger;
            InjectionContainer = injectionContainer;
        }

        /// <summary>
        /// Subclasses supply GetXsdFileName and GetQueryFromRequest and may override
        /// BeforeValidation; the order is schema check, query, entity load, hook, then
        /// ValidateThis.
        /// </summary>
        internal SequoiaValidationResponse GetResponse(ValidateRecordRequest request)
        {
            var response = new SequoiaValidationResponse();
            var syncController = default(CYRETIX.Sequoia.Service.Common.Session.FensaFen.IPersistenceController);
            var xsdFilename = GetXsdFileName();
            // On schema failure the response already holds the schema errors and is returned
            // before any persistence work starts.
            if (!ValidateXmlInput(request.RecordToValidate, xsdFilename, response))
            {
                return response;
            }

            var errorList = new List<string>();

            try
            {
                syncController = InjectionContainer.Resolve<IPersistenceControllerProvider>().GetPersistenceController("");

                var query = GetQueryFromRequest(request);

                var businessObjectList = syncController.GetEntities<TBusinessObject>(query);

                // Exactly one match is required: two matches add the too-many-records message and
                // none adds the no-records message, and neither case validates anything.
                if (businessObjectList.Count > 1)
                {
                    errorList.Add(Properties.Resources.TooManyRecordsFoundErrorMessage);
                }
                else if (businessObjectList.Count == 0)
                {
                    errorList.Add(Properties.Resources.NoRecordsFoundErrorMessage);
                }
                else
                {
                    // The "as" cast yields null for an entity that does not implement
                    // IValidatableBusinessObject, which ValidateBusinessObject reports as an
                    // invalid business object.
                    ValidateBusinessObject(businessObjectList[0] as IValidatableBusinessObject, response, errorList);
                }
            }
            catch (AuthenticationException e)
            {
                var errorId = LogError(Logger, e);
                GenerateSingleErrorResponse(response, Properties.Resources.SessionInvalidErrorMessage,
                    string.Format(Properties.Resources.AuthenticationFailedWithErrorCode, errorId), Properties.Resources.SessionIsNotAuthenticatedErrorMessage);
            }
            catch (Exception e)
            {
                var errorId = LogError(Logger, e);
                GenerateSingleErrorResponse(response, Properties.Resources.DataRetrievalErrorCaption,
                    string.Format(Properties.Resources.RetrievalErrorMessage, errorId), Properties.Resources.DataRetrievalErrorText);
            }
            finally
            {
                // The controller is still null if resolving it threw, hence the check; otherwise
                // it is cleared on success and on failure alike.
                if (syncController != null) syncController.Clear();
            }

            // All collected messages go under one header, so a request produces at most one such
            // ErrorResponse.
            if (errorList.Count > 0)
            {
                var errorResponse = new ErrorResponse(Properties.Resources.XmlMappingErrorsOccuredMessage);

                foreach (var error in errorList)
                {
                    errorResponse.AddError(error);
                }

                response.Errors.Add(errorResponse);
            }

            return response;
        }

        private void ValidateBusinessObject(IValidatableBusinessObject businessObjectToValidate, SequoiaValidationResponse response, List<string> errorList)
        {
            if (businessObjectToValidate == null)
            {
                errorList.Add(Properties.Resources.GetValidationResultsFromValidatableBusinessObjectBaseInvalidBusinessObject);
                return;
            }

            IEnumerable<CYRETIX.Sequoia.Common.Validation.IFailedValidationResult> results;

            try
            {
                // The cast back to TBusinessObject holds because the object came from GetEntities
                // of that type.
                BeforeValidation((TBusinessObject)businessObjectToValidate);
                // ToArray forces the results inside the try, so an exception raised while
                // enumerating them lazily is caught here rather than escaping from the loop below.
                results = businessObjectToValidate.ValidateThis().ToArray();
            }
            catch (Exception e)
            {
                var errorId = LogError(Logger, e);
                // On an exception no validation results are added; only this error, carrying the
                // logged GUID, is recorded.
                errorList.Add(string.Format(Properties.Resources.GetValidationResultsFromValidatableBusinessObjectBaseUnexpectedMessageFormat, errorId));
                return;
            }
                

            foreach (var validationResult in results)
            {
                response.ReturnValue.Add(new ValidationResponse(validationResult.ErrorMessage, validationResult.ErrorType));
            }

        }

        /// <summary>
        /// Does nothing by default; subclasses override it to prepare the object before
        /// ValidateThis.
        /// </summary>
        protected virtual void BeforeValidation(TBusinessObject businessObjectToValidate)
        {

        }

        protected abstract string GetXsdFileName();

        protected abstract RdbQuery GetQueryFromRequest(ValidateRecordRequest request);

        /// <summary>
        /// The same GUID goes into the log entry and is returned for the user-facing message, so a
        /// reported error can be matched to its log line.
        /// </summary>
        protected Guid LogError(ILoggingService logger, Exception ex)
        {
            var errorId = Guid.NewGuid();
            var errorMessage = string.Format(Properties.Resources.ExceptionOccured, errorId, ex.Message);
            logger.Error(errorMessage, ex);
            return errorId;
        }

        private static void GenerateSingleErrorResponse(SequoiaValidationResponse response, string header, string caption, string errorMessage)
        {
            var errorResponse = new ErrorResponse(header);
            errorResponse.AddError(errorMessage);
            response.Errors.Add(errorResponse);
        }

        /// <summary>
        /// Returns true when the validator reports no errors; otherwise adds every schema error
        /// under the schema-validation title and returns false.
        /// </summary>
        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaValidationResponse response)
        {
            var errors = InjectionContainer.Resolve<IXmlDocumentValidator>().ValidateXml(xmlInput, xsdDocumentFileName);

            var validationFailureOccurred = errors.Count > 0;

            if (validationFailureOccurred)
            {
                var errorResponse = new ErrorResponse(Properties.Resources.XmlSchemaValidationFailedTitle);

                foreach (var error in errors)
                {
                    errorResponse.AddError(error);
                }

                response.Errors.Add(errorResponse);
            }

            return !validationFailureOccurred;
        }
    }
}
