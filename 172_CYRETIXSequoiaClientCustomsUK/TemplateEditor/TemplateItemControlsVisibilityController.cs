using CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.TemplateEditor
{
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// Сontroller for the visibility the controls on form that correspond to the purpose or category of the template.
    /// </summary>
    public class TemplateItemControlsVisibilityController : IItemVisibilityControllerBehaviour
    {
        #region IItemVisibilityControllerBehaviour implementation

        public void HideRedundantControls(IDeclarationItemView viewToManage, DeclarationType declarationType)
        {
            if (viewToManage == null)
            {
                return;
            }
            DeclarationItemView view = viewToManage as DeclarationItemView;
            if (declarationType.IsImport)
            {
                RemoveUnusedImportControls(view, declarationType);
            }
            else
            {
                RemoveUnusedExportControls(view, declarationType);
            }
        }

        /// <summary>
        /// Removes the unused controls for import types of declarations.
        /// </summary>
        /// <param name="viewToManage">Item view to manage.</param>
        /// <param name="declarationType"><see cref="DeclarationType"/> type.</param>
        private void RemoveUnusedImportControls(DeclarationItemView viewToManage, 
            DeclarationType declarationType)
        {
            if (declarationType == DeclarationTypeDataRow.IFD(declarationType.PersistenceManager))
            {
                SetupForIfdDeclaration(viewToManage);
                return;
            }

            if (declarationType == DeclarationTypeDataRow.ISD(declarationType.PersistenceManager))
            {
                SetupForIsdDeclaration(viewToManage);
                return;
            }

            if (declarationType == DeclarationTypeDataRow.IFW(declarationType.PersistenceManager))
            {
                SetupForIfwDeclaration(viewToManage);
                return;
            }

            if (declarationType == DeclarationTypeDataRow.ISW(declarationType.PersistenceManager))
            {
                SetupForIswDeclaration(viewToManage);
                return;
            }

            if (declarationType == DeclarationTypeDataRow.SFD(declarationType.PersistenceManager))
            {
                SetupForSfdDeclaration(viewToManage);
                return;
            }
            return;
        }

        /// <summary>
        /// Removes the unused controls for export types of declarations.
        /// </summary>
        /// <param name="viewToManage">Item view to manage.</param>
        /// <param name="declarationType"><see cref="DeclarationType"/> type.</param>
        private void RemoveUnusedExportControls(DeclarationItemView viewToManage,
            DeclarationType declarationType)
        {
            if (declarationType == DeclarationTypeDataRow.EFD(declarationType.PersistenceManager))
            {
                SetupForEfdDeclaration(viewToManage);
                return;
            }

            if (declarationType == DeclarationTypeDataRow.ESD(declarationType.PersistenceManager))
            {
                SetupForEsdDeclaration(viewToManage);
                return;
            }

            if (declarationType == DeclarationTypeDataRow.ELP(declarationType.PersistenceManager))
            {
                SetupForElpDeclaration(viewToManage);
                return;
            }

            if (declarationType == DeclarationTypeDataRow.ESP(declarationType.PersistenceManager))
            {
                SetupForEspDeclaration(viewToManage);
                return;
            }
            return;
        }

        /// <summary>
        /// Configures the visibility of controls on item view for the EFD declaration type.
        /// </summary>
        /// <param name="viewToManage">The view to manage.</param>
        private static void SetupForEfdDeclaration(DeclarationItemView viewToManage)
        {
            HidePreviousDocsControls(viewToManage);
            HideContainerControls(viewToManage);
        }

        /// <summary>
        /// Configures the visibility of controls on item view for the ESD declaration type.
        /// </summary>
        /// <param name="viewToManage">The view to manage.</param>
        private static void SetupForEsdDeclaration(DeclarationItemView viewToManage)
        {
            HidePreviousDocsControls(viewToManage);
            HideContainerControls(viewToManage);
        }

        /// <summary>
        /// Configures the visibility of controls on item view for the ELP declaration type.
        /// </summary>
        /// <param name="viewToManage">The view to manage.</param>
        private static void SetupForElpDeclaration(DeclarationItemView viewToManage)
        {
            HidePreviousDocsControls(viewToManage);
            HideContainerControls(viewToManage);
        }

        /// <summary>
        /// Configures the visibility of controls on item view for the ESP declaration type.
        /// </summary>
        /// <param name="viewToManage">The view to manage.</param>
        private static void SetupForEspDeclaration(DeclarationItemView viewToManage)
        {
            HidePreviousDocsControls(viewToManage);
            HideContainerControls(viewToManage);
        }

        /// <summary>
        /// Configures the visibility of controls on item view for the IFD declaration type.
        /// </summary>
        /// <param name="viewToManage">The view to manage.</param>
        private static void SetupForIfdDeclaration(DeclarationItemView viewToManage)
        {
            HidePreviousDocsControls(viewToManage);
            HideContainerControls(viewToManage);
        }

        /// <summary>
        /// Configures the visibility of controls on item view for the ISD declaration type.
        /// </summary>
        /// <param name="viewToManage">The view to manage.</param>
        public virtual void SetupForIsdDeclaration(DeclarationItemView viewToManage)
        {
            HidePreviousDocsControls(viewToManage);
            HideContainerControls(viewToManage);
        }

        /// <summary>
        /// Configures the visibility of controls on item view for the ISW declaration type.
        /// </summary>
        /// <param name="viewToManage">The view to manage.</param>
        public virtual void SetupForIswDeclaration(DeclarationItemView viewToManage)
        {
            HidePreviousDocsControls(viewToManage);
            HideContainerControls(viewToManage);
        }

        /// <summary>
        /// Configures the visibility of controls on item view for the IFW declaration type.
        /// </summary>
        /// <param name="viewToManage">The view to manage.</param>
        public virtual void SetupForIfwDeclaration(DeclarationItemView viewToManage)
        {
            HidePreviousDocsControls(viewToManage);
            HideContainerControls(viewToManage);
        }

        /// <summary>
        /// Configures the visibility of controls on item view for the SFD declaration type.
        /// </summary>
        /// <param name="viewToManage">The view to manage.</param>
        public virtual void SetupForSfdDeclaration(DeclarationItemView viewToManage)
        {
            HidePreviousDocsControls(viewToManage);
            HideContainerControls(viewToManage);
        }

        /// <summary>
        /// Hides the previous documents controls on item view.
        /// </summary>
        /// <param name="viewToManage">The view to manage.</param>
        private static void HidePreviousDocsControls(DeclarationItemView viewToManage)
        {
            viewToManage.pnlPreviousDocuments.Visible = false;
        }

        /// <summary>
        /// Hides the container controls on item view.
        /// </summary>
        /// <param name="viewToManage">The view to manage.</param>
        private static void HideContainerControls(DeclarationItemView viewToManage)
        {
            viewToManage.pnlContainers.Visible = false;
        }
        #endregion
    }
}
