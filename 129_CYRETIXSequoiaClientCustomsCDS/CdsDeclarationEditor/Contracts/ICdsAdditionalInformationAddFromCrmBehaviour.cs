/*
 * Behaviour that exposes a command to add additional information from CRM. It is set up with the
 * declaration view object and the declaration level it acts on.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsAdditionalInformationAddFromCrmBehaviour
    {
        ICommand AddFromCrmCommand { get; }
        void Setup(CdsDeclarationViewObject viewObject, DeclarationLevelEnum declarationLevelEnum);
    }
}
