/*
 * Holds two request handlers. ProcessServiceRequestTemplate fixes the order for handling a raw XML
 * request: validate it against the subclass's XSD, map it to an entity, then process that entity
 * into a SequoiaApiResponse. Schema errors and exceptions are both reported through the response
 * rather than thrown. GetJobXmlFromJobHeaderObject plugs into the RDB record base and finds a job
 * by the jobReference element read from the request's natural key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.XPath;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Api.Properties;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    abstract class ProcessServiceRequestTemplate<TEntityType>
    {
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        #region XSD File Name To Validate Against
        protected abstract string XsdFileName { get; }
        #endregion 

        protected ProcessServiceRequestTemplate(IUnityContainer container)
        {
            this.Container = container;
        }

        /// <summary>
        /// Resolves the validator from the container on each call. Returns true when the schema
        /// reports no errors; otherwise it adds one ErrorResponse holding every message and returns
        /// false.
        /// </summary>
        protected bool ValidateXmlInput(string xmlInput, SequoiaApiResponse response)
        {
            bool validationErrors;
            List<string> xsdValidationErrors;

            this.m_Logger.Debug(x => x.Message("Checking input against XSD document"));

            var validator = Container.Resolve<IXmlDocumentValidator>();
            xsdValidationErrors = validator.ValidateXml(xmlInput, this.XsdFileName);

            validationErrors = xsdValidationErrors.Any();
            if (validationErrors)
            {
                this.m_Logger.Debug(x => x.Message("Input document has errors"));

                ErrorResponse errorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
                for (int index = 0; index < xsdValidationErrors.Count; index++)
                {
                    // Messages are logged numbered from 1, so the first error appears as "1:
                    // <message>".
                    this.m_Logger.Debug(x => x.Message("{0}: {1}", index + 1, xsdValidationErrors[index]));
                    errorResponse.AddError(xsdValidationErrors[index]);
                }
                response.Errors.Add(errorResponse);
            }
            else
            {
                this.m_Logger.Debug(x => x.Message("Input is valid according to the input schema."));
            }

            return !validationErrors;
        }

        public Guid UserId { get; set; }

        protected IUnityContainer Container { get; private set; }

        public SequoiaApiResponse ProcessRequest(string requestContent,
                                                 string transactionId,
                                                 string impersonationContextId)
        {
            SequoiaApiResponse response = new SequoiaApiResponse();
            try
            {
                // Invalid input returns early with only the schema errors, so MapRequestToEntity
                // never sees XML that failed validation.
                if (!ValidateXmlInput(requestContent, response))
                {
                    return response;
                }

                var entityQuery = this.MapRequestToEntity(requestContent);

                ProcessRequestWithMappedObject(entityQuery, response);
            }
            catch (Exception ex)
            {
                var errorMessage = string.Format("An unexpected exception occured (ref: [{0}])", GuidComb.NewComb());
                this.m_Logger.Error(x => x.Message(errorMessage).Exception(ex));
                response.Errors.Add(new ErrorResponse(errorMessage));
            }

            return response;
        }

        protected abstract TEntityType MapRequestToEntity(string requestContent);

        protected abstract void ProcessRequestWithMappedObject(TEntityType mappedObject, SequoiaApiResponse response);
    }

    class GetJobXmlFromJobHeaderObject : GetRecordFromRdbQueryBase<JobHeader>
    {
        public GetJobXmlFromJobHeaderObject(ILoggingService logger, IUnityContainer injectionContainer)
            : base(logger, injectionContainer)
        {
        }

        protected override string GetXsdFileName()
        {
            return "JobIdentifier.xsd";
        }

        protected override string GetMappingClassName()
        {
            return "mapping:\\MapJobHeaderObjectGraphResponseToXml";
        }

        protected override RdbQuery GetQueryFromRequest(GetSpecificRecordRequest request)
        {
            // Throws on malformed XML, and that exception is not caught in this method.
            XDocument xmlJobIdentifier = XDocument.Parse(request.NaturalKey);
            var jobReference = this.GetElementValue(xmlJobIdentifier, "jobReference");

            // When the element is missing, a null jobReference is passed on unchanged.
            return JobHeaderQueries.GetJobByReference(jobReference);
        }

        /// <summary>
        /// Searches every descendant by local name only, so namespaces are ignored. For &lt;job
        /// xmlns="urn:x"&gt;&lt;jobReference&gt;J1&lt;/jobReference&gt;&lt;/job&gt; it returns
        /// "J1", and it returns null when no such element exists. Only the first match in document
        /// order is used.
        /// </summary>
        private string GetElementValue(XDocument xDocument, string elementName)
        {
            string result = xDocument.Descendants().Where(element => element.Name.LocalName == elementName)
                .Select(element => element.Value).FirstOrDefault();

            return result;
        }

    }
}
