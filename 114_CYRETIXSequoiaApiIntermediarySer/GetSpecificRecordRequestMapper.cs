/*
 * Builds a parameter object by creating an instance of the parameter's type and copying the
 * request's Content into its NaturalKey property. Any failure is wrapped in a
 * RequestMessageMappingException with the correlation id.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping.Domain;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Mapping
{
    public class GetSpecificRecordRequestMapper : IRequestMapper
    {
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region IRequestMapper Members

        public object CreateObject(ApiRequestMessage apiRequestMessage, ParameterInfo parameterInfo)
        {
            try
            {
                Logger.DebugFormat("Mapping naturalkey for type:[{0}]", parameterInfo.ParameterType);

                object returnObject = Activator.CreateInstance(parameterInfo.ParameterType);

                // There is no property check or empty test here: a null Content is assigned as is.
                // A type without NaturalKey makes GetProperty return null, so SetValue throws and
                // the catch wraps it.
                returnObject.GetType().GetProperty("NaturalKey").SetValue(returnObject, apiRequestMessage.Content, null);

                Logger.DebugFormat("An instance of type:[{0}] has been created and the 'NaturalKey' value has been set",
                                   parameterInfo.ParameterType);

                return returnObject;
            }
            catch (Exception e)
            {
                throw new RequestMessageMappingException(e, apiRequestMessage.CorrelationId);
            }
        }

        #endregion
    }
}
