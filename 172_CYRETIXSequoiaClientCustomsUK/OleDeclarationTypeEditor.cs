/*
 * Provides editors for two single declaration types. The OLE editor takes a Declaration and names
 * its view by DeclarationID. It then either adds a newly resolved presenter's view to the
 * child-forms region or activates the view already there. The OLI editor takes an
 * IOfflineImportDeclaration instead and passes it straight to a resolved presenter without using
 * any region itself.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.OleEditor;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;


namespace CYRETIX.Sequoia.Client.Customs.UK
{
    public class OleDeclarationTypeEditor : IDeclarationEditor
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IRegionManager m_RegionManager;

        public string[] DeclarationTypes
        {
            get { return new[] { "OLE" }; }
        }

        public OleDeclarationTypeEditor(IUnityContainer unityContainer, IRegionManager regionManager)
        {
            m_UnityContainer = unityContainer;
            m_RegionManager = regionManager;
        }

        public void Open(object openArgument)
        {
            if (!(openArgument is Declaration))
            {
                throw new System.InvalidOperationException("Object passed for opening is not Declaration Business object type");
            }

            Declaration declaration = (Declaration)openArgument;
            string viewName = ViewNames.OleDeclarationEditor + declaration.DeclarationID;

            IRegion childFormsRegion = m_RegionManager.Regions["region://childForms"];
            object declarationView = childFormsRegion.GetView(viewName);
            // Unlike the main editor, this one calls no form restoration afterwards. The OLE view
            // prefix keeps these views apart from main-editor views that have the same
            // DeclarationID.
            if (declarationView == null)
            {
                var presenter = m_UnityContainer.Resolve<IOleDeclarationPresenter>();
                presenter.OpenDeclaration(declaration);
                childFormsRegion.Add(presenter.View, viewName);
            }
            else
            {
                childFormsRegion.Activate(declarationView);
            }
        }
    }

    public class OliDeclarationTypeEditor : IDeclarationEditor
    {
        readonly IUnityContainer m_UnityContainer;

        public string[] DeclarationTypes
        {
            get { return new[] { "OLI" }; }
        }

        public OliDeclarationTypeEditor(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public void Open(object openArgument)
        {
            if (!(openArgument is IOfflineImportDeclaration))
            {
                throw new System.InvalidOperationException("Object passed for opening is not IOfflineImportDeclaration object type");
            }

            // Nothing here looks for an already-open view, so every call resolves a presenter and
            // opens the argument again.
            var presenter = m_UnityContainer.Resolve<OfflineImportEditor.IOliDeclarationPresenter>();
            presenter.Open((IOfflineImportDeclaration)openArgument);
        }
    }
}
