/*
 * Dialog view for creating a declaration UCR. It binds a reference text box and a three-option
 * radio group to a view object, and relabels texts for importer or exporter declarations.
 * SetPresenter must run before OK is clicked, and SetBindingSource before the radio selection
 * changes, because both handlers use the stored references. OK forwards to the presenter's
 * AcceptChangesCommand.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System.Drawing;
using System.Windows.Forms;
using drawing = System.Drawing;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationUcrCreation
{
    public partial class CdsDeclarationUcrCreationView : DevExpress.XtraEditors.XtraUserControl, ICdsDeclarationUcrCreationView
    {
        /// <summary>
        /// The bound view object; it is replaced on each SetBindingSource call.
        /// </summary>
        private CdsDeclarationUcrCreationViewObject m_ViewObject;
        private ICdsDeclarationUcrCreationPresenter m_Presenter;

        public CdsDeclarationUcrCreationView()
        {
            InitializeComponent();
        }

        #region IViewInfoProvider Members

        /// <summary>
        /// Returns hosting metadata: a fixed requested size, and no minimise or maximise boxes.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo
            {
                { "info://viewTypeName",  "CdsDeclarationUcrCreation"},
                { "info://caption", Properties.Resources.CdsDeclarationUcrCreationCaption},
                { "info://requestedSize", new Size(473,236)},
                { "info://showMaximiseBox", false },
                { "info://showMinimiseBox", false },
            };
           
            return viewInfo;
        }

        #endregion

        #region Implementation of ICdsDeclarationUcrCreationView

        public void SetBindingSource(CdsDeclarationUcrCreationViewObject viewObject)
        {
            m_ViewObject = viewObject;

            // Existing bindings are cleared first, because adding a second binding to the same
            // control property would be rejected by WinForms.
            UnbindControls();
            BindControls();
        }

        public void SetupView(CdsDeclarationViewObject declarationViewObject)
        {
            SetCaptionAndReferenceLabelText(declarationViewObject.InternalDeclarationType);
        }

        public void SetPresenter(ICdsDeclarationUcrCreationPresenter presenter)
        {
            m_Presenter = presenter;
        }

        #endregion

        /// <summary>
        /// Uses "Importer" when the internal declaration type is an import type, and "Exporter"
        /// otherwise. That word fills the title-bar description and the label of the first radio
        /// option.
        /// </summary>
        private void SetCaptionAndReferenceLabelText(ICdsInternalDeclarationTypeLookup declarationTypeLookup)
        {
            string actor = declarationTypeLookup.Id.IsDeclarationImportType()
                               ? "Importer"
                               : "Exporter";
            dtbDeclarationUcrCreation.Description = string.Format(Properties.Resources.DeclarationCreationUcrDlgTitle,
                                                                   actor);
            rgDeclarationUcrCreationMode.Properties.Items[0].Description =
                string.Format(Properties.Resources.DeclarationCreationUcrReferenceLabel,
                              actor);
        }

        private void BindControls()
        {
            // OnValidation writes the typed value to the view object only when the control
            // validates, not on each keystroke.
            txtReference.DataBindings.Add("EditValue", m_ViewObject, "Reference", false,
                                          DataSourceUpdateMode.OnValidation);
            // SelectedReferenceType holds the radio index: 0 for the typed reference, 1 for box
            // 07, 2 for the declarant's EORI number.
            rgDeclarationUcrCreationMode.DataBindings.Add("SelectedIndex", m_ViewObject, "SelectedReferenceType", false,
                                                          DataSourceUpdateMode.OnValidation);
        }

        private void UnbindControls()
        {
            txtReference.DataBindings.Clear();
            rgDeclarationUcrCreationMode.DataBindings.Clear();
        }

        private void OnOkButtonClick(object sender, System.EventArgs e)
        {
            m_Presenter.AcceptChangesCommand.Execute(null);
        }

        /// <summary>
        /// Only index 0 leaves the reference box editable; indexes 1 and 2 disable it and make it
        /// read-only. Any change of mode clears both the box and the view object's Reference. For
        /// example, typing "ABC123" and then picking index 1 leaves Reference null.
        /// </summary>
        private void OnSelectedIndexChanged(object sender, System.EventArgs e)
        {
             var control = sender as DevExpress.XtraEditors.RadioGroup;
             if (control == null) return;

             txtReference.Enabled = control.SelectedIndex == 0;
             txtReference.Properties.ReadOnly = control.SelectedIndex == 1 || control.SelectedIndex == 2;

             txtReference.EditValue = null;
             m_ViewObject.Reference = null;
        }
    }
}
