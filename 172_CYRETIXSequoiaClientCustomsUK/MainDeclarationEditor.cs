/*
 * Opens a Declaration in the shell's child-forms region and reuses a view that is already open for
 * the same declaration rather than adding a second one. Open first checks the argument's type. It
 * then builds a view name from the editor prefix and the DeclarationID. If no view has that name,
 * it resolves a new host presenter from the Unity container, opens the declaration and adds the
 * presenter's view; otherwise it activates the existing view. In both cases the form-restoration
 * controller is then given the view.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor;
using CYRETIX.Sequoia.Client.Interface.Views;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK
{
    public class MainDeclarationEditor : IDeclarationEditor
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IRegionManager m_RegionManager;
        private readonly IFormRestorationController m_FormRestorationController;

        /// <summary>
        /// The declaration type codes this editor handles; each read returns a new array, so a
        /// caller that changes it does not affect later reads.
        /// </summary>
        public string[] DeclarationTypes
        {
            get { return new[] {"EFD", "ELP", "ESD", "ESP", "FSD", "IFD", "IFW", "ISD", "ISW", "SFD", "EID"}; }
        }

        public MainDeclarationEditor(IUnityContainer unityContainer, IRegionManager regionManager, IFormRestorationController formRestorationController)
        {
            m_UnityContainer = unityContainer;
            m_RegionManager = regionManager;
            m_FormRestorationController = formRestorationController;
        }

        public void Open(object openArgument)
        {
            if (!(openArgument is Declaration))
            {
                throw new System.InvalidOperationException("Object passed for opening is not Declaration Business object type");
            }

            Declaration declaration = (Declaration) openArgument;
            string viewName = ViewNames.DeclarationEditor + declaration.DeclarationID;

            IRegion childFormsRegion = m_RegionManager.Regions["region://childForms"];
            object declarationView = childFormsRegion.GetView(viewName);
            if (declarationView == null)
            {
                IDeclarationEditorHostPresenter presenter = m_UnityContainer.Resolve<IDeclarationEditorHostPresenter>();
                presenter.OpenDeclaration(declaration);
                childFormsRegion.Add(presenter.View, viewName);
                declarationView = presenter.View;
            }
            else
            {
                childFormsRegion.Activate(declarationView);
            }

            // Runs for new and reactivated views alike, so the form is restored on every open.
            m_FormRestorationController.RestoreForm(declarationView);
        }
    }
}
