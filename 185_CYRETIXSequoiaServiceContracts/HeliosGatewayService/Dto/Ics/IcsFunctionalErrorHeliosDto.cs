/*
 * One error entry made of five independent strings, any of which may be null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics
{
    public class IcsFunctionalErrorHeliosDto
    {
        public string TechnicalErrorMessage { get; set; }
        public string Description { get; set; }
        public string ValidationCode { get; set; }
        public string Pointer { get; set; }
        public string FriendlyFormattedError { get; set; }
    }
}
