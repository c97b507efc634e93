/*
 * Exposes a WCF service base whose operations turn client requests into calls on request-handler
 * objects built from the injected Unity container, and wrap the results in SequoiaApiResponse or
 * SequoiaRecordListResponse objects. The constructor must receive the container before any
 * operation runs, because every handler and the XML serializer are resolved from it. Schema
 * metadata is looked up among the assembly's embedded resources, first under a flat name and then
 * under one name per subfolder of the Schemas directory on disk, and is returned as a UTF-8
 * stream. Most operations log the remote caller through LogCaller before delegating, and errors
 * become ErrorResponse entries only where a method catches them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Web;
using System.Text;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Services.Requests;
using CYRETIX.Sequoia.Api.XmlMapping;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using Microsoft.Practices.Unity;
using Response=CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using LookUpRequest = CYRETIX.Sequoia.Api.Contracts.DataContracts.Request.LookUpRequest;
namespace CYRETIX.Sequoia.Api.Services
{
    /// A WCF service consisting of methods to manage Xml SequoiaXmlReports
    public abstract partial class SequoiaApiServiceBase : BaseService, IPolicyRetriever
	{
        /// <summary>
        /// Resolved instance of the Unity Container
        /// </summary>
        protected IUnityContainer InjectionContainer { get; private set; }

        /// <summary>
        /// Returns gb Declarations modified since requested date/time.
        /// </summary>
        public SequoiaRecordListResponse GetGbDeclarationsModifiedSince(GetRecordsRequest getRequest)
        {
            // Any exception from building or running the handler is caught here, so the caller
            // gets a response object rather than a fault. The id returned by LogError goes into
            // the message so the client text can be matched with the log entry.
            try
            {
                var request = new GetListOfDeclarationRecordsModifiedSince(InjectionContainer);
                return request.GetListResponse(getRequest);
            }
            catch (Exception ex)
            {
                // On failure the list response is new and holds nothing but this single error
                // entry.
                var response = new SequoiaRecordListResponse();
                var errorId = LogError(Logger, ex);
                var errorResponse = new ErrorResponse(string.Format(Properties.Resources.ExceptionOccured, errorId, ex.Message));
                response.Errors.Add(errorResponse);
                return response;
            }
        }

        /// <summary>
        /// Returns list of gb Declaration Templates modified since requested date/time.
        /// </summary>
        public SequoiaRecordListResponse GetGbDeclarationTemplateList(GetRecordsRequest getRequest)
        {
            // Error handling matches GetGbDeclarationsModifiedSince: the caught exception becomes
            // one logged, id-tagged error on an otherwise empty list response.
            try
            {
                var request = new GetDeclarationGbTemplateListRequest(InjectionContainer);
                return request.GetListResponse(getRequest);
            }
            catch (Exception ex)
            {
                var response = new SequoiaRecordListResponse();
                var errorId = LogError(Logger, ex);
                var errorResponse = new ErrorResponse(string.Format(Properties.Resources.ExceptionOccured, errorId, ex.Message));
                response.Errors.Add(errorResponse);
                return response;
            }
        }

        /// <summary>
        /// Unlike the two list operations above, this method catches nothing, so an exception from
        /// the handler leaves the method and reaches WCF's own error handling.
        /// </summary>
        public SequoiaApiResponse GetGbDeclarationFromTemplate(GetSpecificRecordRequest getRequest)
        {
            LogCaller();
            var request = new GetGbDeclarationFromTemplateRequest(Logger, InjectionContainer);
            return request.GetXmlFromBusinessObject(getRequest);
        }

        /// <summary>
        /// Constructor to create an instance of the class 
        /// </summary>
        /// <param name="unityContainer">Container responsible for resolving Injected types</param> 
        protected SequoiaApiServiceBase(IUnityContainer unityContainer)
        {
            // The container is stored first because each operation builds its handler from
            // InjectionContainer. Resolving IXmlSerialization here makes construction fail at once
            // if that interface has no registration.
            SetupUnityContainer(unityContainer);
            // m_XmlSerialization is used by GetApiVersion to write the version object as XML.
            m_XmlSerialization = unityContainer.Resolve<IXmlSerialization>();

            Logger.Info("a new instance of SequoiaApiService has been created");
        }

        /// <summary>
        /// Configures the unity container
        /// </summary>
        /// <param name="unityContainer">Container responsible for resolving Injected types</param>
        protected void SetupUnityContainer(IUnityContainer unityContainer)
        {
            InjectionContainer = unityContainer;
        }

		/// <summary>
		/// Retrieves metadata (Json schema document) registered in the current domain.
		/// </summary>
		/// <remarks>The extension eg ".xql" should be ignored as part of the schemaName paramater value.
		/// The pattern is {schemadirname}.{schemaName} eg Scrap-Metal-Worksheets.ScrapMetal-Worksheet. The containing folder/directory is the upper case variant of the extension .xql eg .XQL or .XML</remarks>
		/// <param name="name">In memory schema name</param>
        /// <returns>Json Schema</returns>
		public Stream GetMetaData(string name)
        {
            LogCaller();
		    try
		    {
                // Resolution yields the manifest's own spelling of the resource name, or an empty
                // string. An empty result is turned into an ArgumentException so that the catch
                // below handles it like any other failure.
                var schemaName = ResolveResourceName(name);

		        if (string.IsNullOrEmpty(schemaName))
                    throw new ArgumentException(string.Format("The schema with name:[{0}] could not be found", name), "name");

                string xsdAsStr;
                // If GetManifestResourceStream returns null, the StreamReader constructor throws
                // and the same catch applies.
                using (var reader =
                    new StreamReader(
                        Assembly.GetExecutingAssembly().
                        GetManifestResourceStream(schemaName)))
                {
                    xsdAsStr = reader.ReadToEnd();
                }
                // The text is re-encoded as UTF-8 into a fresh MemoryStream. Under WCF,
                // StringToStream also sets the response content type.
                return StringToStream(xsdAsStr);
		    }
		    catch (Exception ex)
		    {
                // Every failure, including an unknown name, ends as Stream.Null instead of an
                // exception. GetXsdMetaData relies on that sentinel to report a missing document.
                LogError(Logger, ex);
                return Stream.Null;
		    }
		    
		}

        private string ResolveResourceName(string schemaName)
	    {
			// The name is first tried directly under the schemas namespace prefix; for example,
			// name Foo gives <prefix>.Foo.
			var resourceName = GetEmbeddedResourceName(string.Format("CYRETIX.Sequoia.Api.Schemas.{0}", schemaName));

            if (!string.IsNullOrEmpty(resourceName))
            {
                Logger.Debug(x => x.Message("Resolved embedded resource: {0}", resourceName));
                return resourceName;
            }
            
            // In the fallback, the subfolder names of the Schemas directory under the application
            // base are read from disk only to build candidate resource names. The files themselves
            // are not opened.
            var fsFactory = InjectionContainer.Resolve<IFileSystemFactory>();
            var currentDirectory = fsFactory.GetDirectoryWrapper(AppDomain.CurrentDomain.BaseDirectory);
            
            Logger.Debug(x=>x.Message("Current directory is {0}", currentDirectory.FullName));
            
            var schemasDirectory = fsFactory.GetDirectoryWrapper(PathWrapper.Combine(currentDirectory.FullName, "Schemas"));
            
            Logger.Debug(x => x.Message("Schema directory is {0}", schemasDirectory.FullName));

            // Only top-level subfolders are tried, in the order the file system returns them, and
            // the first match wins. For subfolder Bar and name Foo the candidate is
            // <prefix>.Bar.Foo.
            foreach (var schemaDirectory in schemasDirectory.GetDirectories("*", SearchOption.TopDirectoryOnly))
            {
                resourceName = GetEmbeddedResourceName(string.Format("CYRETIX.Sequoia.Api.Schemas.{0}.{1}", schemaDirectory.Name, schemaName));

                if (string.IsNullOrEmpty(resourceName))
                    continue;

                break;
            }
            // If no candidate matched, resourceName still holds the empty string from the last
            // lookup, which the caller treats as not found.
            Logger.Debug(x => x.Message("Resolved embedded resource: {0}", resourceName));

            return resourceName;
	    }

        public SequoiaApiResponse GetXsdMetaData(GetSpecificRecordRequest request)
        {
            LogCaller();
            
            // request.NaturalKey carries the schema name in the dotted form that GetMetaData
            // expects.
            var stream = GetMetaData(request.NaturalKey);
            var seqApiResponse = new SequoiaApiResponse();
            // A reference comparison against the Stream.Null singleton is how a failure from
            // GetMetaData is detected.
            if (stream == Stream.Null)
            {
                GenerateSingleErrorResponse(seqApiResponse, Properties.Resources.DataRetrievalErrorCaption, string.Format("XSD document '{0}' does not exist", request.NaturalKey));
            } else
            {
                // The stream is rewound so that the whole document is read into ReturnValue as
                // text.
                stream.Position = 0;
                seqApiResponse.ReturnValue = new StreamReader(stream).ReadToEnd();
            }
            return seqApiResponse;
        }

        public SequoiaApiResponse GetApiVersion()
        {
            LogCaller();
            var apiResponse = new SequoiaApiResponse();
            var assembly = Assembly.GetExecutingAssembly();
            // ProductVersion comes from the version resource of the file the executing assembly
            // was loaded from. It is wrapped in apiVersion and serialized to an XML string.
            var fvi = FileVersionInfo.GetVersionInfo(assembly.Location);
            var apiVersion = new apiVersion {version = fvi.ProductVersion };
            apiResponse.ReturnValue = m_XmlSerialization.SerializeObjectToXml(apiVersion);
            return apiResponse;
        }

        private string GetEmbeddedResourceName(string resourcenameToFind)
        {
            // The manifest resource names are read once and kept in m_ResourceNames, so later
            // lookups scan that cached array.
            if (m_ResourceNames == null)
            {
                var assy = Assembly.GetExecutingAssembly();
                m_ResourceNames = assy.GetManifestResourceNames();
            }
            foreach (var resourcename in m_ResourceNames)
            {
                // Matching ignores case, but the manifest's own spelling is returned, because
                // GetManifestResourceStream needs the exact name.
                if (resourcenameToFind.Equals(resourcename, StringComparison.InvariantCultureIgnoreCase))
                {
                    return resourcename;
                }
            }
            // An empty string, not null, signals no match; callers test the result with
            // string.IsNullOrEmpty.
            return string.Empty;
        }

        /// <summary>
        /// Returns a Flash policy to an incoming request
        /// </summary>
        /// <returns>XML document representing the Flash policy to an incoming request</returns>
        public Stream GetFlashPolicy()
        {
            // This fixed policy text is served as a UTF-8 stream and grants access from any
            // domain.
            const string policy = @"<?xml version=""1.0""?>
<!DOCTYPE cross-domain-policy SYSTEM ""http://www.macromedia.com/xml/dtds/cross-domain-policy.dtd"">
<cross-domain-policy>
    <allow-access-from domain=""*"" />
</cross-domain-policy>";

            return StringToStream(policy);
        }

        /// <summary>
        /// Returns a Silverlight policy to an incoming request
        /// </summary>
        /// <returns>XML document representing the Silverlight policy to an incoming request</returns>
        public Stream GetSilverlightPolicy()
        {
            // This policy accepts requests with any headers from any domain, for every path below
            // the root.
            const string policy = @"<?xml version=""1.0"" encoding=""utf-8""?>
<access-policy>
    <cross-domain-access>
        <policy>
            <allow-from http-request-headers=""*"">
                <domain uri=""*""/>
            </allow-from>
            <grant-to>
                <resource path=""/"" include-subpaths=""true""/>
            </grant-to>
        </policy>
    </cross-domain-access>
</access-policy>";

            return StringToStream(policy);
        }

	    /// <summary>
        /// Converts a string containing policy information and converts to Stream to be returned through WCF response. 
        /// </summary>
        /// <param name="valueToEncode">The string of policy XML to be encoded into an XML Stream.</param>
        /// <returns>The encoded stream.</returns>
        private Stream StringToStream(string valueToEncode)
        {
            //Suppress Null references. If we're not running it under WCF the 
            //calling web stream will be null and this will throw a null reference exception
            try
            {
                // Outside a WCF operation, WebOperationContext.Current is null and this line
                // throws NullReferenceException. Only that exception is caught, so the stream is
                // still returned, just without a content type.
                WebOperationContext.Current.OutgoingResponse.ContentType = EncodingType;
            }
            catch (NullReferenceException)
            {
                Logger.Warn("Unable to set WebOperationContext.Current.OutgoingResponse.ContentType when converting a string to a stream."); 
            }            
            // Encoding.UTF8.GetBytes writes no byte order mark, and the new stream starts at
            // position 0.
            return new MemoryStream(Encoding.UTF8.GetBytes(valueToEncode)); 
        }

        /// <summary>
        /// Generates a single ErrorResponse for communication with the client.
        /// </summary>
        private static void GenerateSingleErrorResponse(SequoiaApiResponseBase response, string header, string errorMessage)
        {
            // The header becomes the error's caption and the message is added beneath it, giving
            // one ErrorResponse with one detail line.
            var error = new ErrorResponse(header);
            error.AddError(errorMessage);
            response.Errors.Add(error);
        }

        /// <summary>
        /// Simple logging of explicit interface method invocations.
        /// </summary>
        protected void LogCaller()
        {
            // Frame 1 is the method that called LogCaller, so it must be called directly from each
            // operation rather than through a helper.
            var method = new StackTrace().GetFrame(1).GetMethod();
            var callerMethodName = method.Name;

            try
            {
                // OperationContext.Current is null outside WCF, and the as cast yields null when
                // the property is missing. Either case throws inside the try and falls through to
                // the shorter log line.
                var endpoint =
                    OperationContext.Current.IncomingMessageProperties[RemoteEndpointMessageProperty.Name] as
                    RemoteEndpointMessageProperty;
                Logger.TraceFormat("Processing request to {0} for {1}:{2}", callerMethodName, endpoint.Address, endpoint.Port);
            }
            catch (Exception)
            {
                Logger.TraceFormat("Processing request to {0} but was unable to resolve the requestor details", callerMethodName);                
            }


        }

        /// <summary>
        /// To process a batch of records
        /// </summary>
        public SequoiaApiResponse ProcessBatch(BatchProcessRequest batchProcessRequest)
	    {
            LogCaller();
	        var batchProcessor = new ProcessBatchRequest(Logger, InjectionContainer);
            // The batch content, transaction id and impersonation context id are passed
            // separately, and the service instance itself goes last; the class implements
            // IPolicyRetriever.
            return batchProcessor.Process(batchProcessRequest.Content, batchProcessRequest.TransactionId, batchProcessRequest.ImpersonationContextId, this);  
	    }

        protected Guid GetUserIdFromOperationContext(IPersistenceControllerProvider persistenceControllerProvider)
        {
            // A new OperationContextChecker is created on each call, so nothing is kept between
            // requests.
            var contextChecker = new OperationContextChecker();
            return contextChecker.GetUserIdFromOperationContext(persistenceControllerProvider);
        }


        public SequoiaApiResponse CreateWorksheet(CreateRequest createRequest)
        {
            LogCaller();
            // The worksheet handler receives the whole CreateRequest, whereas the shipment
            // handlers below receive its fields one by one.
            var createWorksheetRequest = new CreateWorksheetFromXmlRequest(Logger, InjectionContainer);
            return createWorksheetRequest.SaveRecord(createRequest);
        }

        public SequoiaApiResponse GetWorksheetReport(LookUpRequest lookUpRequest)
        {
            LogCaller();
            var response = new SequoiaApiResponse();

            try
            {
                // A static mapper works from the request XML. Only a WorksheetNotFoundFault is
                // caught, so any other exception leaves the method.
                response.ReturnValue = MapXmlToWorksheetReport.MapXmlToWorksheetReportData(lookUpRequest.Content);
            }
            catch (FaultException<WorksheetNotFoundFault> e)
            {                
                // The fault's WorksheetReference is put into the resource message so the client
                // sees which worksheet was missing.
                response.Errors.Add(new ErrorResponse(string.Format(Properties.Resources.WorksheetXNotFoundErrorMessage, e.Detail.WorksheetReference)));
            }
            
            return response;
        }

        public SequoiaApiResponse GetWorksheetsModifiedWithinDateRange(GetRecordsRequest request)
        {
            LogCaller();
            var response = new SequoiaApiResponse();

            try
            {
                // The mapper is resolved from the container on each call, so its registration
                // decides its lifetime and dependencies.
                var mapper = InjectionContainer.Resolve<MapXmlToWorksheetsModified>();
                response.ReturnValue = mapper.MapRequestToWorksheetsModified(request.Content);
            }
            catch (Exception)
            {                
                // Every exception is replaced by one fixed message and is not logged here, so the
                // cause does not reach the client.
                response.Errors.Add(new ErrorResponse(Properties.Resources.FailedToRetrieveWorksheetDataErrorMessage));
            }
            return response;
        }

        public SequoiaApiResponse CreateShipment(CreateRequest createRequest)
        {
            LogCaller();
            var createShipmentRequest = new CreateShipmentFromXmlRequest(Logger, InjectionContainer);
            // Create, update and delete each build a fresh handler with the Logger and container,
            // then pass the content, transaction id and impersonation context id on unchanged.
            return createShipmentRequest.SaveRecord(createRequest.Content, createRequest.TransactionId, createRequest.ImpersonationContextId);
        }

        public SequoiaApiResponse UpdateShipment(UpdateRequest updateRequest)
        {
            LogCaller();
            var updateShipmentRequest = new UpdateShipmentFromXmlRequest(Logger, InjectionContainer);
            return updateShipmentRequest.SaveRecord(updateRequest.Content, updateRequest.TransactionId, updateRequest.ImpersonationContextId);
        }

        public SequoiaApiResponse DeleteShipment(DeleteRequest deleteRequest)
        {
            LogCaller();
            var deleteShipmentRequest = new DeleteShipmentRequest(Logger, InjectionContainer);
            return deleteShipmentRequest.DeleteRecord(deleteRequest.Content, deleteRequest.TransactionId, deleteRequest.ImpersonationContextId);
        }
    }
}
