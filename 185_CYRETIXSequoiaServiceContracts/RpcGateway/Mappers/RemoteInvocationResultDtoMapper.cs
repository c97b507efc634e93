using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.RpcGateway.Dto;
using Newtonsoft.Json;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.RpcGateway.Mappers
{
    public static class RemoteInvocationResultDtoMapper
    {
        /// <summary>
        /// One static logger is shared by all calls and is named after this mapper class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static IRemoteInvocationResult ToDomain(this RemoteInvocationResultDto remoteInvocationResultDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var remoteInvocationResult = domainEntitiesProvider.CreateSequoiaEntity<IRemoteInvocationResult>(remoteInvocationResultDto.CorrelationId);
            // The injection does not fill Exception, because the DTO carries it under another name
            // and type.
            remoteInvocationResult.InjectFrom(remoteInvocationResultDto);
            try
            {
                // A null or empty ExceptionValue means the call succeeded, so Exception is left
                // untouched.
                if (!string.IsNullOrEmpty(remoteInvocationResultDto.ExceptionValue))
                {
                    remoteInvocationResult.Exception = JsonConvert.DeserializeObject<Exception>(remoteInvocationResultDto.ExceptionValue);  
                }
            }
            catch (Exception exception)
            {
                Logger.Error(_ => _.Message("Failed to convert a json serialised exception back into an exception object").Exception(exception));
                // The placeholder keeps the result marked as failed even though the original
                // details are lost, and they appear only in the log.
                remoteInvocationResult.Exception = new Exception("Original exception could not be converted by JSON deserializer");
            }
            return remoteInvocationResult;
        }

        public static RemoteInvocationResultDto ToDto(this IRemoteInvocationResult remoteInvocationResult)
        {
            var remoteInvocationResultDto = new RemoteInvocationResultDto();
            remoteInvocationResultDto.InjectFrom(remoteInvocationResult);
            if (remoteInvocationResult.Exception != null)
                remoteInvocationResultDto.ExceptionValue = JsonConvert.SerializeObject(remoteInvocationResult.Exception);
            return remoteInvocationResultDto;
        }
    }
}
