/*
 * Reads a response stream to its end and returns the text, treating Stream.Null as empty text.
 */
using System.IO;
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Mapping
{
    public class StreamToStringMapper : IResponseMapper
    {
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region IResponseMapper Members

        public object CreateResponse(object response)
        {
            Logger.Debug("Mapping stream to string");

            // The cast throws InvalidCastException for any response that is not a Stream.
            var stream = (Stream) response;

            if (ReferenceEquals(stream, Stream.Null))
            {
                return string.Empty;
            }
            
            // StreamReader detects the encoding from a byte order mark and otherwise reads UTF-8.
            var streamContent = new StreamReader(stream).ReadToEnd();
            
            return streamContent;
        }

        #endregion
    }
}
