using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping;
using CYRETIX.Sequoia.Api.IntermediaryService.Mapping.Domain;
using CYRETIX.Sequoia.Api.Contracts.ServiceContracts;
using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.Api.IntermediaryService
{
    /// <summary>
    /// The Api Request Factory interfaces the IRequestMapper logic to invoke the correct 
    /// IApiService method by resolving the type defined on the method signature of the service contract and mapping 
    /// the message to this type
    /// </summary>
    public class ApiRequestFactory : IApiRequestFactory
    {
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// Gets or sets the method info of the service to invoke.
        /// </summary>
        /// <value>
        /// The want service method.
        /// </value>
        public MethodInfo ServiceMethod { get; private set; }


        /// <summary>
        /// Gets or sets the return type parameter of the service to invoke.
        /// </summary>
        /// <value>
        /// The return parameter info.
        /// </value>
        public ParameterInfo ReturnParameterInfo { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiRequestFactory"/> class.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        public ApiRequestFactory(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// Creates the request parameter for invoking the API Service.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="contractsAssembly"></param>
        /// <returns>
        /// The request parameter for the target service method.
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// </exception>
        public object CreateRequestParameter(ApiRequestMessage message, Assembly contractsAssembly)
        {
            ServiceMethod = GetMethodInfo(message, contractsAssembly);

            var methodParameterInfo = ServiceMethod.GetParameters().ToList();
            if (methodParameterInfo.Count == 0)
            {
                throw new ArgumentException(string.Format("Method:[{0}] does not have any paramaters", message.Action));
            }
            if (methodParameterInfo.Count > 1)
            {
                throw new ArgumentException(
                    string.Format(
                        "Method:[{0}] requires multiple parameters but only 1 parameter per request is supported. Service requests need to be encapsulated in a single request object",
                        message.Action));
            }

            ReturnParameterInfo = ServiceMethod.ReturnParameter;

            Logger.DebugFormat("Resolving a mapper for type:[{0}]", methodParameterInfo.First().ParameterType);
            return m_UnityContainer.Resolve<IRequestMapper>(methodParameterInfo.First().ParameterType.ToString())
                .CreateObject(message, methodParameterInfo.First());
        }

        /// <summary>
        /// Creates the request parameter for invoking the API Service.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="proxy">The proxy.</param>
        /// <returns>
        /// The request parameter for the target service method.
        /// </returns>
        /// <exception cref="System.ArgumentException">
        /// </exception>
        public object CreateRequestParameter(ApiRequestMessage message, ISequoiaApiDualChannelService proxy)
        {
            ServiceMethod = GetMethodInfo(message, proxy);

            var methodParameterInfo = ServiceMethod.GetParameters().ToList();
            if (methodParameterInfo.Count == 0)
            {
                throw new ArgumentException(string.Format("Method:[{0}] does not have any paramaters", message.Action));
            }
            if (methodParameterInfo.Count > 1)
            {
                throw new ArgumentException(
                    string.Format(
                        "Method:[{0}] requires multiple parameters but only 1 parameter per request is supported. Service requests need to be encapsulated in a single request object",
                        message.Action));
            }

            ReturnParameterInfo = ServiceMethod.ReturnParameter;

            Logger.DebugFormat("Resolving a mapper for type:[{0}]", methodParameterInfo.First().ParameterType);
            return m_UnityContainer.Resolve<IRequestMapper>(methodParameterInfo.First().ParameterType.ToString())
                .CreateObject(message, methodParameterInfo.First());
        }


        private MethodInfo GetMethodInfo(ApiRequestMessage message, ISequoiaApiDualChannelService proxy)
        {
            // Find the MethodInfo to execute by searching it on the interfaces implemented by the proxy.
            var serviceMethodsToUse =
                proxy.GetType().GetMethodsFromInterfaces().Where(methodInfo => methodInfo.Name == message.Action).ToList();

            if (serviceMethodsToUse.Count == 0)
            {
                Logger.DebugFormat("Could not locate the method name:[{0}] on any service contract", message.Action);
                throw new ArgumentException(string.Format("Could not locate the method name:[{0}] on any service contract", message.Action));
            }
            return serviceMethodsToUse.First();
        }


        private MethodInfo GetMethodInfo(ApiRequestMessage message, Assembly contractsAssembly)
        {
            // Find the MethodInfo to execute by searching it on the api contracts.
            // We need to do it here since we would have to know the message before creating the proxy.
            var serviceMethodsToUse = contractsAssembly.GetTypes().Where(type => type.GetCustomAttributes(typeof(System.ServiceModel.ServiceContractAttribute), true).Count() > 0).SelectMany(type => type.GetMethods()).Where(
                methodInfo => methodInfo.Name == message.Action).ToList();

            if (serviceMethodsToUse.Count == 0)
            {
                Logger.DebugFormat("Could not locate the method name:[{0}] on any service contract", message.Action);
                throw new ArgumentException(string.Format("Could not locate the method name:[{0}] on any service contract", message.Action));
            }
            return serviceMethodsToUse.First();
        }
    }
}
