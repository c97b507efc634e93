/*
 * Gives behaviours a single target for show and hide calls, whether the header belongs to a
 * declaration editor or a template editor. Each constructor sets one of the two host fields and
 * leaves the other null. Every method uses ?. so calls to the missing host are skipped. Only
 * HideDeclarationRegimeControl reaches the template host; every other method acts on the
 * declaration editor host alone, so it does nothing in a template editor.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.HeaderViewBehaviour
{
    public class ViewLogicBehaviourController
    {
        /// <summary>
        /// Null when the controller is built for a declaration editor.
        /// </summary>
        private readonly TemplateEditor.ICdsDeclarationTemplateEditorHostView m_TemplateEditorHostView;
        /// <summary>
        /// Null when the controller is built for a template editor.
        /// </summary>
        private readonly ICdsDeclarationEditorHostView m_DeclarationEditorHostView;

        public ViewLogicBehaviourController(ICdsDeclarationEditorHostView declarationEditorHostView)
        {
            m_DeclarationEditorHostView = declarationEditorHostView;
        }

        public ViewLogicBehaviourController(TemplateEditor.ICdsDeclarationTemplateEditorHostView templateEditorHostView)
        {
            m_TemplateEditorHostView = templateEditorHostView;
        }

        public void ShowWorksheetOptionsControl()
        {
            m_DeclarationEditorHostView?.ShowWorksheetOptionsControl();
        }
        public void HideDeclarationRegimeControl()
        {
            m_DeclarationEditorHostView?.HideDeclarationRegimeControl();
            // Each host field is checked separately, so this works with either constructor.
            m_TemplateEditorHostView?.HideDeclarationRegimeControl();
        }

        public void ShowProhibitionsAndRestrictionsOptionsControl()
        {
            m_DeclarationEditorHostView?.ShowProhibitionsAndRestrictionsOptionsControl();
        }

        public void HideCopyDeclarationToTemplateControl()
        {
            m_DeclarationEditorHostView?.HideCopyDeclarationToTemplateControl();
        }

        public void ShowListAssociatedRemovalsControl()
        {
            m_DeclarationEditorHostView?.ShowListAssociatedRemovalsControl();
        }
        public void HideCopyButton()
        {
            m_DeclarationEditorHostView?.HideCopyButton();
        }
        public void HideArriveCdsDeclarationButton()
        {
            m_DeclarationEditorHostView?.HideArriveCdsDeclarationButton();
        }
        public void ShowEnsDeclarationButton()
        {
            m_DeclarationEditorHostView?.ShowEnsDeclarationButton();
        }

    }
}
