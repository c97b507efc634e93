using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.DeclarationEditor.ViewObjectBuilder
{
    /// <summary>
    /// Builds the view object version of a safety and security declaration
    /// </summary>
    public interface ISafetyAndSecurityDeclarationViewObjectBuilder
    {
        SafetyAndSecurityDeclarationViewObject BuildViewObject(ISafetyAndSecurityDeclaration safetyAndSecurityDeclaration);
    }
}
