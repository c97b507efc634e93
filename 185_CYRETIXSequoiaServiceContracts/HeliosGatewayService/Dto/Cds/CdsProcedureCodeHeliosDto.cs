namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    /// <summary>
    /// Procedure code string with an int Order, 0 unless set.
    /// </summary>
    public class CdsProcedureCodeHeliosDto
    {
        public string Code { get; set; }
        public int Order { get; set; }
    }
}
