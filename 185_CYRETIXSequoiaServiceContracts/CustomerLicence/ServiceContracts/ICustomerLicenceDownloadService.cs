/*
 * Declares a WCF contract whose two operations each return the customer licence as a raw Stream
 * instead of a serialized response; one of them takes a request with metrics.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomerLicence.ServiceContracts
{
    #region

    using System.IO;
    using System.ServiceModel;

    using CYRETIX.Sequoia.Service.Contracts.CustomerLicence.DataContracts;

    #endregion

    [ServiceContract]
    public interface ICustomerLicenceDownloadService
    {
        [OperationContract]
        Stream DownloadCustomerLicence(DownloadCustomerLicenceRequest request);

        [OperationContract]
        Stream DownloadCustomerLicenceWithMetrics(DownloadCustomerLicenceWithMetricsRequest request);
    }
}
