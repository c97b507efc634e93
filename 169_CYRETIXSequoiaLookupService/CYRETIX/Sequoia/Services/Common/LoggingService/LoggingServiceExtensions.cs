using System;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Services.Common.LoggingService
{
    /// <summary>
    /// Logging around a service call.
    /// </summary>
    public static class LoggingServiceExtensions
    {
        /// <summary>
        /// Logs <paramref name="beginMessage"/>, runs <paramref name="call"/> with the request, logs
        /// <paramref name="endMessage"/> and returns what the call returned. An exception from the call is logged
        /// as an error and thrown on.
        /// </summary>
        public static TResponse WriteCall<TRequest, TResponse>(this ILoggingService logger, Func<TRequest, TResponse> call, TRequest request, string beginMessage, string endMessage)
        {
            logger.Debug(beginMessage);
            try
            {
                TResponse response = call(request);
                logger.Debug(endMessage);
                return response;
            }
            catch (Exception exception)
            {
                logger.Error(beginMessage + " failed", exception);
                throw;
            }
        }
    }
}
