/*
 * Maps a request straight to a string argument by returning a copy of its Content, using the
 * parameter type only for logging.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping.Domain;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Mapping
{
    public class StringMapper : IRequestMapper
    {
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region IRequestMapper Members

        public object CreateObject(ApiRequestMessage apiRequestMessage, ParameterInfo parameterInfo)
        {
            try
            {
                Logger.DebugFormat("Mapping content for type:[{0}]", parameterInfo.ParameterType);

                // A null Content makes ToCharArray throw, and the catch rethrows that as a
                // RequestMessageMappingException with the correlation id.
                return new string(apiRequestMessage.Content.ToCharArray());
            }
            catch (Exception e)
            {
                throw new RequestMessageMappingException(e, apiRequestMessage.CorrelationId);
            }
        }

        #endregion
    }
}
