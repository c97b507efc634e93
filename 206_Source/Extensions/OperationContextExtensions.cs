/*
 * Extension methods that read the service type, operation name and caller credential from a WCF
 * OperationContext. Each one catches any exception, logs it and returns an empty string or null
 * instead, so callers test for those values rather than catching exceptions.
 */
using System;
using System.Linq;
using System.Security;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Common.Extensions
{
    public static class OperationContextExtensions
    {
        public static string GetServiceTypeName(this OperationContext operationContext)
        {
            try
            {
                // A null context, host or description throws here and yields an empty string,
                // which the authorization manager treats as a denial.
                return operationContext.Host.Description.ServiceType.FullName;
            }
            catch (Exception ex)
            {
                Logger.Error(_ => _.Message("Could not determine ServiceType.Fullname from operationContext").Exception(ex));
                return string.Empty;
            }
        }

        public static string GetOperationName(this OperationContext operationContext)
        {
            try
            {
                // Takes the text after the last slash of the Action header, so "ns/IOrders/Submit"
                // gives "Submit". An Action with no slash is returned whole, and one ending in a
                // slash gives an empty name.
                return operationContext.IncomingMessageHeaders.Action.Split('/').ToList().Last();
            }
            catch (Exception ex)
            {
                Logger.Error(_ => _.Message("Could not determine Operation from operationContext").Exception(ex));
                return string.Empty;
            }
        }

        public static ICredential GetCredential(this OperationContext operationContext, IDomainEntitiesProvider domainEntitiesProvider)
        {
            try
            {
                var credential = operationContext.IncomingMessageHeaders.GetRequest<ICredential>(domainEntitiesProvider);
                return credential;
            }
            catch (Exception ex)
            {
                Logger.Error(_ => _.Message("Error while retrieving Credential from operationContext").Exception(ex));
                return null;
            }
        }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService((System.Reflection.MethodBase.GetCurrentMethod().DeclaringType));
    }
}
