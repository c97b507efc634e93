/*
 * Declares a client that downloads a customer licence as a Stream by customer Guid, with one
 * overload that also sends metrics data as a string.
 */
#region Using Directives

using System;
using System.IO;

#endregion

namespace CYRETIX.Sequoia.Server.Client.CustomerLicenceService
{
    public interface ICustomerLicenceDownloadServiceClient : IServiceClient
    {
        Stream DownloadCustomerLicence(Guid customerId);

        Stream DownloadCustomerLicenceWithMetrics(Guid customerId, string metricsData);
    }
}
