/*
 * Turns a JSON response string into one of the container classes using JavaScriptSerializer,
 * logging the container and element types first; the element type argument appears only in that
 * log message.
 */
using System.Reflection;
using System.Web.Script.Serialization;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.HeliosLookupDataProvider.JsonDeserialization
{
    internal class JsonToDtoContainerMapper
    {
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger =
            new CYRETIX.Common.Logging.LoggerFactory()
                .GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        internal TDtoListContainer MapJsonResultToDto<TDtoListContainer, TDto>(string jsonSerialisedResult)
            where TDto : class
        {
            Logger.Debug(x =>x.Message("About to deserialize {0} containing IList<{1}>", typeof(TDtoListContainer), typeof(TDto)));

            // A new serializer is made per call; container properties absent from the JSON keep
            // their defaults, so a list may be null.
            var result = new JavaScriptSerializer().Deserialize<TDtoListContainer>(jsonSerialisedResult);

            return result;
        }
    }
}
