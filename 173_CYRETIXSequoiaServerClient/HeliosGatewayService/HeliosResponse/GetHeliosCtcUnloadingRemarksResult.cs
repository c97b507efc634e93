/*
 * Pairs an Ncts5UnloadingRemarksHeliosDto with an Ncts5DeclarationHeliosDto in one result. Unlike
 * the template results, it has no status fields.
 */
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse
{
    public class GetHeliosCtcUnloadingRemarksResult
    {
        public Ncts5UnloadingRemarksHeliosDto UnloadingRemarks { get; set; }

        public Ncts5DeclarationHeliosDto CtcDeclaration { get; set; }
    }
}
