namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class CtcDeclarationTadReportRequest
    {
        /// <summary>
        /// Reference of the request created on client side
        /// </summary>
        public string TraderReference { get; set; }

        public string LocalReferenceNumber { get; set; }
    }
}
