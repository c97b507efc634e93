/*
 * Declares the single conversion contract that turns a Helios CDS declaration into the Sequoia
 * domain's ICdsDeclaration type.
 */
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.CdsDeclarationService.HeliosMapper
{
    public interface ICdsDeclarationFromHeliosMapper
    {
        ICdsDeclaration MapToSequoiaCdsDeclaration(HeliosCdsDeclaration declaration);
         
    }
}
