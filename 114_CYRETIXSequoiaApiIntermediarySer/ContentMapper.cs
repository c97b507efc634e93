/*
 * Builds the argument object for a target method parameter from an incoming request message. It
 * creates an instance of the parameter's type through its parameterless constructor. It then
 * copies Content, TransactionId and ImpersonationContextId by reflection onto same-named
 * properties of that instance, skipping any value that is null or empty and any property the type
 * lacks. Any failure is rethrown as a RequestMessageMappingException carrying the request's
 * correlation id.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.IntermediaryService.Contracts;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping.Domain;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Mapping
{
    public class ContentMapper : IRequestMapper
    {
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region IRequestMapper Members

        public object CreateObject(ApiRequestMessage apiRequestMessage, ParameterInfo parameterInfo)
        {
            try
            {
                Logger.DebugFormat("Mapping content for type:[{0}]", parameterInfo.ParameterType);

                // The parameter type needs a public parameterless constructor; otherwise
                // CreateInstance throws and the catch below wraps the error.
                object returnObject = Activator.CreateInstance(parameterInfo.ParameterType);
                Logger.DebugFormat("An instance of type:[{0}] has been created.", parameterInfo.ParameterType);

                if (!string.IsNullOrEmpty(apiRequestMessage.Content))
                {
                    // The name check lets one mapper serve parameter types that have only some of
                    // the three properties; a type without Content simply keeps its default value.
                    if ((from x in returnObject.GetType().GetProperties() where x.Name == "Content" select x).Any())
                    {
                        // SetValue throws if the property cannot take a string or has no setter,
                        // and that also ends in the wrapping catch.
                        returnObject.GetType().GetProperty("Content").SetValue(returnObject, apiRequestMessage.Content, null);
                        Logger.DebugFormat("The 'Content' value has been set to {0}]", apiRequestMessage.Content);                        
                    }
                }

                // Example: with TransactionId "" and ImpersonationContextId "x", TransactionId
                // keeps its default and only ImpersonationContextId is set.
                if (!string.IsNullOrEmpty(apiRequestMessage.TransactionId))
                {
                    if ((from x in returnObject.GetType().GetProperties() where x.Name == "TransactionId" select x).Any())
                    {
                        returnObject.GetType().GetProperty("TransactionId").SetValue(returnObject,  apiRequestMessage.TransactionId, null);
                        Logger.DebugFormat("The 'TransactionId' value has been set to [{0}]", apiRequestMessage.TransactionId);                        
                    }
                }

                if (!string.IsNullOrEmpty(apiRequestMessage.ImpersonationContextId))
                {
                    if ((from x in returnObject.GetType().GetProperties() where x.Name == "ImpersonationContextId" select x).Any())
                    {
                        returnObject.GetType().GetProperty("ImpersonationContextId").SetValue(returnObject, apiRequestMessage.ImpersonationContextId, null);
                        Logger.DebugFormat("The 'ImpersonationContextId' value has been set to [{0}]", apiRequestMessage.ImpersonationContextId);                        
                    }
                }
                Logger.DebugFormat("Finished setting properties...");

                return returnObject;
            }
            catch (Exception e)
            {
                // Every failure, reflection errors included, leaves as one exception type tied to
                // the request's correlation id.
                throw new RequestMessageMappingException(e, apiRequestMessage.CorrelationId);
            }
        }

        #endregion
    }
}
