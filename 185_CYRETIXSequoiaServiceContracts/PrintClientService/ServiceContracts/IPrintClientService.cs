namespace CYRETIX.Sequoia.Service.Contracts.PrintClientService.ServiceContracts
{
    using System.ServiceModel;
    using CYRETIX.Sequoia.Service.Contracts.PrintClientService.DataContracts;

    /// <summary>
    /// Interface for PrintClient service.
    /// </summary>
    [ServiceContract]
    public interface IPrintClientService
    {
        /// <summary>
        /// Sends a request to PrintClient.
        /// </summary>
        /// <param name="request">Request object that contains the parameters for requested action</param>
        [OperationContract(IsOneWay = true)]
        void Print(PrintRequest request);
    }
}
