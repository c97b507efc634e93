/*
 * Builds HttpRequestMessage objects for the Helios API, either with a JSON body or as multipart
 * form data carrying files. Each builder method reads the HeliosApiUri base address from the
 * configuration reader passed to the constructor and resolves the caller's relative segment
 * against it. When that address is missing it returns null instead of throwing, so callers must
 * check for null. File parts are read from their streams into byte arrays and typed by
 * GetContentTypeFromFileExtension, which throws for unknown extensions. Derived builders supply
 * the segment and the payload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CYRETIX.Sequoia.Common.Http;
using CYRETIX.Sequoia.Common.Http.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Gateways.Helios.HeliosContracts.RequestFactory
{
    public class DeclarationRequestMessageBuilderBase
    {
        /// <summary>
        /// Byte cap passed to ReadBytesToLimit for every uploaded stream, together with the 256
        /// argument; 10485760 is 10 × 1024 × 1024.
        /// </summary>
        private const int UploadLimit = 10485760; 
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(HeliosGatewayController));

        protected IHeliosConfigurationReader HeliosConfigurationReader { get; }

        protected DeclarationRequestMessageBuilderBase(IHeliosConfigurationReader heliosConfigurationReader)
        {
            HeliosConfigurationReader = heliosConfigurationReader;
        }

        public HttpRequestMessage CreateHttpRequestMessage(HttpMethod method, string uriSegment, string payload)
        {
            var address = HeliosConfigurationReader.GetConfigurationValue("HeliosApiUri");
            // A missing configuration value is logged as a warning and signalled by a null result,
            // not by an exception.
            if (string.IsNullOrEmpty(address))
            {
                Logger.Warn("Unable to determine the HeliosApiUri value from the Helios JSON Config");
                return null;
            }

            var uri = new Uri(new Uri(address), uriSegment);
            Logger.Debug($"Adding URI: [{uri}] to message header");
            Logger.Debug($"Adding Http Method:[{method}] to message header");
            var requestMessage = new HttpRequestMessage(method, uri);

            var content = new StringContent(payload, Encoding.UTF8, "application/json");
            requestMessage.Headers.Add("Accept", "application/json");
            requestMessage.Content = content;

            Logger.Debug("HttpRequestMessage successfully created");

            return requestMessage;
        }

        public HttpRequestMessage CreateHttpRequestMessageContainingStream(HttpMethod method, string uriSegment, Stream streamPayload, string fileName) 
        {
            var address = HeliosConfigurationReader.GetConfigurationValue("HeliosApiUri");
            if (string.IsNullOrEmpty(address))
            {
                Logger.Warn("Unable to determine the HeliosApiUri value from the Helios JSON Config");
                return null;
            }

            var uri = new Uri(new Uri(address), uriSegment);

            // The whole stream is read into memory before the multipart body is built. The
            // extension check below runs only afterwards, so an unsupported file name throws after
            // the read.
            var streamContents = streamPayload.ReadBytesToLimit(256, UploadLimit);

            var requestMessage = new MultipartFormDataContent();
            var contents = new ByteArrayContent(streamContents);

            var contentType = GetContentTypeFromFileExtension(fileName);

            Logger.Debug($"Applying content type: [{contentType}] to web request");

            contents.Headers.ContentType = new MediaTypeHeaderValue(contentType);

            // A single part named file, carrying the caller's file name; unlike the multi-document
            // method, no Accept header is set here.
            requestMessage.Add(contents, "file", fileName);

            Logger.Debug($"Adding URI: [{uri}] to message header");
            Logger.Debug($"Adding Http Method:[{method}] to message header");
            var httpMessage = new HttpRequestMessage(method, uri ) {Content = requestMessage};

            Logger.Debug("HttpRequestMessage successfully created");
           
            return httpMessage;
        }

        /// <summary>
        /// Maps only .pdf, .png, .jpeg and .txt, compared case-insensitively, so scan.PNG gives
        /// image/png. Any other extension, or a name with no extension, throws ArgumentException.
        /// </summary>
        private string GetContentTypeFromFileExtension(string fileName)
        {
            var fileExtension = Path.GetExtension(fileName);

            if (".pdf".Equals(fileExtension, StringComparison.InvariantCultureIgnoreCase))
                return "application/pdf";

            if (".png".Equals(fileExtension, StringComparison.InvariantCultureIgnoreCase))
                return "image/png";

            if (".jpeg".Equals(fileExtension, StringComparison.InvariantCultureIgnoreCase))
                return "image/jpeg";

            if (".txt".Equals(fileExtension, StringComparison.InvariantCultureIgnoreCase))
                return "text/plain";

            throw new ArgumentException(
                      $"Unable to determine Web Request content type for file extension [{fileExtension}]");
        }

        /// <summary>
        /// Joins two URL parts with exactly one slash, after trimming / and \ at the join: 'a/' and
        /// '\b' give 'a/b'. An empty part returns the other part untouched. The empty checks run
        /// before trimming, so '/' and 'b' give '/b'. A null part throws when Length is read.
        /// </summary>
        public string UrlCombine(string url1, string url2)
        {
            if (url1.Length == 0)
                return url2;

            if (url2.Length == 0)
                return url1;

            url1 = url1.TrimEnd('/', '\\');
            url2 = url2.TrimStart('/', '\\');

            return $"{url1}/{url2}";
        }





        public HttpRequestMessage CreateHttpRequestMessageContainingStreams(HttpMethod method, string uriSegment, IList<DocumentDetail> documentDetails, string messageContent)
        {

            var address = HeliosConfigurationReader.GetConfigurationValue("HeliosApiUri");
            if (string.IsNullOrEmpty(address))
            {
                Logger.Warn("Unable to determine the HeliosApiUri value from the Helios JSON Config");
                return null;
            }

            var uri = new Uri(new Uri(address), uriSegment);

            var requestMessage = new HttpRequestMessage(method, uri );
            requestMessage.Headers.Accept.Add(MediaTypeWithQualityHeaderValue.Parse("application/json"));
            var requestContent = new MultipartFormDataContent();
            // The MetaData JSON part is added only when there is content, so a call with no
            // metadata and no documents sends an empty multipart body.
            if (!string.IsNullOrEmpty(messageContent))
            {
                var contentValue = new StringContent(messageContent, Encoding.UTF8, "application/json");
                requestContent.Add(contentValue, "MetaData");
            }

            if (documentDetails != null && documentDetails.Any())
            {
                foreach (var documentDetail in documentDetails)
                {
                    // Each document becomes its own part; all parts are named file and are told
                    // apart by file name. A bad extension on any document throws and aborts the
                    // whole message.
                    var streamContents = documentDetail.DocumentStream.ReadBytesToLimit(256,UploadLimit);
                    var contents = new ByteArrayContent(streamContents);

                    var contentType = GetContentTypeFromFileExtension(documentDetail.Filename);

                    Logger.Debug($"Applying content type: [{contentType}] to web request");

                    contents.Headers.ContentType = new MediaTypeHeaderValue(contentType);

                    requestContent.Add(contents, "file", documentDetail.Filename);

                    Logger.Debug($"Adding URI: [{uri}] to message header");
                    Logger.Debug($"Adding Http Method:[{method}] to message header");
                }
            }
                
            requestMessage.Content = requestContent;

            Logger.Debug("HttpRequestMessage successfully created");

            return requestMessage;
        }
    }
}
