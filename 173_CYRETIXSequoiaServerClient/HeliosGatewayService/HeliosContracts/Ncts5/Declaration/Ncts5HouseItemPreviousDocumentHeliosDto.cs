/*
 * Previous document attached to a house goods item; beyond sequence number, type and reference it
 * carries goods item number, package type and count, measurement unit, quantity and complement of
 * information.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5HouseItemPreviousDocumentHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string Type { get; set; }
        public string ReferenceNumber { get; set; }
        public int? GoodsItemNumber { get; set; }
        public string TypeOfPackages { get; set; }
        public int? NumberOfPackages { get; set; }
        public string MeasurementUnitAndQualifier { get; set; }
        public decimal? Quantity { get; set; }
        public string ComplementOfInformation { get; set; }
    }
}
