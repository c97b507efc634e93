/*
 * Declares a search presenter whose settable split view is typed back to this same presenter
 * interface, plus Initialise.
 */
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.FindSafetyAndSecurityDeclaration
{
    public interface IFindSafetyAndSecurityDeclarationPresenter
    {
        IQuerySplitViewControl<IFindSafetyAndSecurityDeclarationPresenter> View { get; set; }

        void Initialise();
    }
}
