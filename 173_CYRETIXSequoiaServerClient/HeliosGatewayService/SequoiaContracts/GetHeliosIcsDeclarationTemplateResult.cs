/*
 * Named ICS template result whose body is an IcsDeclarationDto from another contract namespace,
 * not the IcsDeclarationHeliosDto used by the other ICS results.
 */
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.SequoiaContracts
{
    using HeliosResponse;

    public class GetHeliosIcsDeclarationTemplateResult : HeliosResponseBase
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public IcsDeclarationDto DeclarationTemplate { get; set; }
    }
}
