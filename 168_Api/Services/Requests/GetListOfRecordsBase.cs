namespace CYRETIX.Sequoia.Api.Services.Requests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Linq;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
    using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
    using CYRETIX.Sequoia.Api.Properties;
    using CYRETIX.Sequoia.Api.XmlMapping;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Service.Common.Session.FensaFen;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    using Microsoft.Practices.Unity;

    /// <summary>
    /// This class acts as a basic base class for a request to return a list of records from the database.
    /// </summary>
    /// <typeparam name="TBusinessObject">The Type of business object that's being returned as part of the response</typeparam>
    internal abstract class GetListOfRecordsBase<TBusinessObject> where TBusinessObject : CYRETIXBusinessObject
    {
        /// <summary>
        /// Gets the Xsd file that should be used to validate the input
        /// </summary>
        /// <returns>A string containing the name of the Xsd file that should be used to validate the input</returns>
        protected abstract string GetInputXsdFileNameForValidation();
        /// <summary>
        /// Gets the name of the mapping from XML to a Iddeablade RdbQuery
        /// </summary>
        /// <returns>A string containing the name of the mapping from XML to a FensaFen RdbQuery</returns>
        protected abstract string GetMappingClassName();
        /// <summary>
        /// Gets the FensaFen RdbQuery based on the mapped request
        /// </summary>
        /// <param name="request">A string containing the XML for the request</param>
        /// <returns>An RdbQuery based on what the inputted XML returns</returns>
        protected abstract RdbQuery GetRdbQuery(string request);
        /// <summary>
        /// Gets or sets the logger used by this request
        /// </summary>
        /// <value>The logger.
        /// </value>
        protected ILoggingService Logger { get; set; }

        /// <summary>
        /// Gets or sets the injection container.
        /// </summary>
        /// <value>The injection container.
        /// </value>
        protected IUnityContainer InjectionContainer { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetListOfRecordsBase&lt;TBusinessObject&gt;"/> class.
        /// </summary>
        /// <param name="logger">The logger.
        /// </param>
        /// <param name="injectionContainer">The injection container.
        /// </param>
        protected GetListOfRecordsBase(ILoggingService logger, IUnityContainer injectionContainer)
        {
            Logger = logger;
            InjectionContainer = injectionContainer;
        }

        /// <summary>
        /// The get specific record response.
        /// </summary>
        /// <param name="request">
        /// The get specific record request.
        /// </param>
        /// <returns>
        /// The <see cref="SequoiaRecordListResponse"/>.
        /// </returns>
        public SequoiaRecordListResponse GetListResponse(GetRecordsRequest request)
        {
            var result = new SequoiaRecordListResponse();

            IPersistenceController persistanceController = null;
            var xmlmappingfile = GetMappingClassName();
            var xsdFileName = GetInputXsdFileNameForValidation();

            if (ValidateXmlInput(request.Content, xsdFileName, result) == false)
            {
                return result;
            }

            var problemNaturalKey = new List<string>();

            try
            {
                persistanceController = InjectionContainer.Resolve<IPersistenceControllerProvider>().GetPersistenceController(string.Empty);

                var rdbQuery = GetRdbQuery(request.Content);

                var entities = persistanceController.GetEntities<TBusinessObject>(rdbQuery);

                entities = ((IQueryTokenFilter)InjectionContainer.Resolve<CYRETIX.Sequoia.Service.Common.QueryToken.IQueryTokenManagerProvider>().GetQueryTokenManager()).ApplyFilter(MethodBase.GetCurrentMethod().Name, request, result, entities);

                var resultAsXml = InjectionContainer.Resolve<IMapBusinessObjectsToXml>(xmlmappingfile).MapBusinessObjectsToXml(entities, problemNaturalKey);

                result.ReturnValue = SanitisePayload(resultAsXml);

                result.RecordsReturned = entities.Count;
            }
            catch (System.Security.Authentication.AuthenticationException ae)
            {
                var errorCode = this.LogError(this.Logger, ae);
                GenerateSingleErrorResponse(
                    result,
                    Resources.SessionInvalidErrorMessage,
                    string.Format(Resources.AuthenticationFailedWithErrorCode, errorCode),
                    Resources.SessionIsNotAuthenticatedErrorMessage);
            }
            catch (Exception ex)
            {
                var errorCode = this.LogError(this.Logger, ex);
                GenerateSingleErrorResponse(
                    result, 
                    Resources.DataRetrievalErrorCaption, 
                    string.Format(Resources.RetrievalErrorMessage, errorCode), 
                    Resources.DataRetrievalErrorText);
            }
            finally
            {
                if (persistanceController != null)
                {
                    persistanceController.Clear();
                }
            }

            return result;
        }

        private string SanitisePayload(string originalXml)
        {
            // Very basic check to determine if we're dealing with XML or not
            if (string.IsNullOrEmpty(originalXml) || !originalXml.StartsWith("<"))
            {
                // Return so we can log the original payload for further investigation 
                return originalXml;
            }

            // Remove any empty XML Elements
            var xDocument = XDocument.Parse(originalXml);
            xDocument.Descendants()
                .Where(
                    e => e.Attributes().All(a => a.IsNamespaceDeclaration || string.IsNullOrWhiteSpace(a.Value)) 
                    && string.IsNullOrWhiteSpace(e.Value) 
                    && e.Descendants().SelectMany(c => c.Attributes()).All(ca => ca.IsNamespaceDeclaration || string.IsNullOrWhiteSpace(ca.Value)))
                .Remove();

            // Make sure to preserve the original XML Declaration
            // http://stackoverflow.com/questions/7823963/why-does-savingoptions-doesnt-preserve-xml-declaration
            var newXml = xDocument.ToString();
            if (xDocument.Declaration != null && !newXml.StartsWith(xDocument.Declaration.ToString()))
            {
                newXml = string.Format("{0}{1}", xDocument.Declaration, newXml);
            }

            return newXml;
        }

        private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
        {
            var validXml = InjectionContainer.Resolve<IXmlDocumentValidator>().ValidateXml(xmlInput, xsdDocumentFileName);
            var errorsOccured = validXml.Count > 0;

            if (errorsOccured)
            {
                var errorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                foreach (var error in validXml)
                {
                    errorResponse.AddError(error);
                }

                response.Errors.Add(errorResponse);
            }

            return !errorsOccured;
        }

        /// <summary>
        /// Writes an error to the logger
        /// </summary>
        /// <param name="logger"> The logger. </param>
        /// <param name="ex"> The exception thrown. </param>
        protected Guid LogError(ILoggingService logger, Exception ex)
        {
            var errorCode = Guid.NewGuid();
            var msg = string.Format(CYRETIX.Sequoia.Api.Properties.Resources.ExceptionOccured, errorCode, ex.Message);

            logger.Error(msg, ex);

            return errorCode;
        }

        /// <summary>
        /// Generates a single error response, which is unlikely that more than 1 record will fail.
        /// </summary>
        /// <param name="response">The response to put the errors into</param>
        /// <param name="header">The header.
        /// </param>
        /// <param name="caption">The caption.
        /// </param>
        /// <param name="errorMessage">The error message.
        /// </param>
        private static void GenerateSingleErrorResponse(SequoiaApiResponse response, string header, string caption, string errorMessage)
        {
            var errorResponse = new ErrorResponse(header);
            errorResponse.AddError(errorMessage);
            response.Errors.Add(errorResponse);
        }
    }
}
