/*
 * A gateway result that returns an Ncts5 unloading-remarks DTO and an Ncts5 declaration DTO, with
 * a ResponseStatus object and an integer StatusCode.
 */
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosResponse;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    public class BuiltCtcUnloadingRemarksHeliosResult
    {
        public Ncts5UnloadingRemarksHeliosDto UnloadingRemarks { get; set; }
        /// <summary>
        /// Compare ArrivedDeclaration in BuildCtcUnloadingRemarksResult, which holds the domain
        /// ICtcDeclaration rather than this DTO.
        /// </summary>
        public Ncts5DeclarationHeliosDto CtcDeclaration { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
        public int StatusCode { get; set; }
    }
}
