/*
 * Opens UK declarations of the two codes it reports in an editor form inside the child-forms
 * region, one form per declaration. Open either reactivates the view already registered under the
 * declaration's URI or builds a new one through a presenter resolved from the Unity container. In
 * both cases it then hands that view to the form restoration controller.
 */
using System;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Customs.UK.C21Editor;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK
{
    public class C21DeclarationTypeEditor : IDeclarationEditor
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IRegionManager m_RegionManager;
        private readonly IFormRestorationController m_FormRestorationController;

        /// <summary>
        /// Codes this editor handles, which the editor factory uses as lookup keys; a new array is
        /// returned on each read.
        /// </summary>
        public string[] DeclarationTypes
        {
            get { return new[] {"ICR", "ECR"}; }
        }

        public C21DeclarationTypeEditor(IUnityContainer unityContainer, IRegionManager regionManager, IFormRestorationController formRestorationController)
        {
            m_UnityContainer = unityContainer;
            m_RegionManager = regionManager;
            m_FormRestorationController = formRestorationController;
        }

        public void Open (object openArgument)
        {
            if (!(openArgument is Declaration))
            {
                throw new InvalidOperationException("Object passed for opening is not Declaration Business object type");
            }
            var declaration = (Declaration) openArgument;

            //Create/activate C21 form
            var uri = "view://declarationEditor/" + declaration.DeclarationID;
            // The URI embeds the declaration ID, so a second Open for the same declaration finds
            // and activates the existing form instead of adding a duplicate.
            var formsRegion = m_RegionManager.Regions["region://childForms"];
            var view = formsRegion.GetView(uri);
            if (view != null)
            {
                formsRegion.Activate(view);
            }
            else
            {
                var declarationPresenter = m_UnityContainer.Resolve<IC21DeclarationPresenter>();
                declarationPresenter.OpenDeclaration(declaration);
                formsRegion.Add(declarationPresenter.View, uri);
                view = declarationPresenter.View;
            }
            
            // Runs for both new and reused views.
            m_FormRestorationController.RestoreForm(view);
        }

        
    }
}
