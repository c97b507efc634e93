/*
 * One guarantee reference: reference number, access code and an optional amount to be covered with
 * its currency string.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration
{
    public class Ncts5GuaranteeReferenceHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string ReferenceNumber { get; set; }
        public string AccessCode { get; set; }
        public decimal? AmountToBeCovered { get; set; }
        public string Currency { get; set; }
    }
}
