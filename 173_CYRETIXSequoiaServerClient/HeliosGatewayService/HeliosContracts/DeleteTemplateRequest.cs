/*
 * Names the template to delete with a single TemplateName string.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class DeleteTemplateRequest
    {
        public string TemplateName { get; set; }
    }
}
