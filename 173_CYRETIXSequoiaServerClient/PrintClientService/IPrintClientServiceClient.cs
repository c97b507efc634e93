namespace CYRETIX.Sequoia.Server.Client.PrintClientService
{
    using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;

    /// <summary>
    /// Service client to access functionality exposed by the PrintItemService
    /// </summary>
    public interface IPrintClientServiceClient : IServiceClient
    {
        /// <summary>
        /// Prints the Server Job
        /// </summary>
        /// <param name="reportData">The print job</param>
        void Print(IReportData reportData);
    }
}
