/*
 * A user control edits one CrmDocument. The Designer binds the plain text fields and the check
 * box, and SetBindingSource adds converter-backed bindings for code, status, applies-to, level and
 * CPC code before handing the binding source to the binding manager. Setting Presenter wires the
 * OK button to the commit command and both button edits to lookup commands, with the editor text
 * as the parameter. GetViewInfo gives the host window the dialog's view type, caption, size and
 * box settings.
 */
#region

using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.PredictiveText;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using FensaFen.UI;
using System.Drawing;

#endregion

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmAccountDocumentList
{
    public partial class ProducedDocumentEditorView : UserControl, IViewInfoProvider, IProducedDocumentEditorView
    {
        #region Fields

        private IProducedDocumentEditorPresenter m_Presenter;

        #endregion

        #region IProducedDocumentEditorView Members

        public IProducedDocumentEditorPresenter Presenter
        {
            get { return m_Presenter; }
            // Each assignment runs the command binders at once, so the presenter's commands must
            // already exist when it is set, and a second assignment binds them again.
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        #endregion

        #region Constructors

        public ProducedDocumentEditorView()
        {
            InitializeComponent();
        }

        #endregion

        #region Instance Methods

        /// <summary>
        /// Applies-to and level both bind to the DocumentCode path and differ only in their
        /// converter. The code and status converters take the persistence controller.
        /// </summary>
        private void SetupCustomDataConverters(IPersistenceController persistenceController)
        {
            var crmDocumentPropertyDescriptor = EntityPropertyDescriptors.CrmDocument;

            var documentCodeAppliesToDataConverter = new DocumentCodeAppliesToDataConverter();
            var documentCodeLevelDataConverter = new DocumentCodeLevelDataConverter();

            var documentCodeDataConverter =
                new DocumentCodeDataConverter(persistenceController);
        
            var documentStatusDataConverter =
                new DocumentStatusDataConverter(persistenceController);
            
            var cpcCodeDataConverter = new DataConverter(typeof(string), Editability.Optional); 
            //Signifies no convertion is necessary
            
            //Custom data converters
            var appliesToBoundDescriptor = cbmCrmDocumentEditor.Descriptors.Add(dblAppliesTo, 
                            crmDocumentPropertyDescriptor.DocumentCode.PropertyPath,
                            documentCodeAppliesToDataConverter);
            // Editability is changed on the descriptor's converter after Add, so these two labels
            // only show values taken from the document code and never write back.
            appliesToBoundDescriptor.DataConverter.Editability = Editability.Read;
            var levelBoundDescriptor = cbmCrmDocumentEditor.Descriptors.Add( dblLevel, 
                            crmDocumentPropertyDescriptor.DocumentCode.PropertyPath,
                            documentCodeLevelDataConverter);
            levelBoundDescriptor.DataConverter.Editability = Editability.Read;

            // The code and status editors keep their converters' own editability and can be
            // edited.
            cbmCrmDocumentEditor.Descriptors.Add( beCode, crmDocumentPropertyDescriptor.DocumentCode.PropertyPath,
                            documentCodeDataConverter);
            cbmCrmDocumentEditor.Descriptors.Add( beStatus, crmDocumentPropertyDescriptor.DocumentStatus.PropertyPath,
                            documentStatusDataConverter);
            
            cbmCrmDocumentEditor.Descriptors.Add( cboCpcCode, crmDocumentPropertyDescriptor.CpcCode.PropertyPath,
                            cpcCodeDataConverter);
        }

        private void OnPresenterSet()
        {
            SimpleButtonClickCommandBinder.Bind(Presenter.CommitChangesCommand, btnOk);

            // Each lookup command is bound to both a key press and a button click on the same
            // editor, so typing and clicking send the same editor text to one lookup.
            ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupCodeCommand, beCode, be => be.Text);
            ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupCodeCommand, beCode, be => be.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupStatusCommand, beStatus, be => be.Text);
            ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupStatusCommand, beStatus, be => be.Text);
        }

        #endregion

        public void SetBindingSource(BindingSource source, IPersistenceController persistenceController)
        {
            // The descriptors are added before the source is assigned, so the manager already
            // holds them when the binding starts.
            SetupCustomDataConverters(persistenceController);

            cbmCrmDocumentEditor.BindingSource = source;
        }

        private void OnCboCpcCodeEditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // A null, non-string or empty value passes. Otherwise only the length is checked:
            // "1234567" is accepted and "12345678" is cancelled, which matches the Designer's
            // MaxLength of 7.
            var cpcCode = e.NewValue as string;
            if (string.IsNullOrEmpty(cpcCode))
            {
                return;
            }

            if (cpcCode.Length > 7)
            {
                e.Cancel = true;
            }
        }

        #region IViewInfoProvider Members

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            // The host reads these keys. The caption comes from resources, and both the minimise
            // and maximise boxes are turned off.
            viewInfo.Add("info://viewTypeName", "view://producedDocumentEditorDialog/");
            viewInfo.Add("info://caption", Properties.Resources.ProducedDocumentEditorViewCaption);
            viewInfo.Add("info://requestedSize", new Size(570, 390));
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", false);
            return viewInfo;
        }

        #endregion

        #region IHostWindowEvents Members

        public void HostClosed()
        {
            // Intentionally left blank
        }
        #endregion

        public void ApplyPredictiveTextToCpcCode(ISequoiaEntityPredictiveTextProvider cpcCodePredictiveTextProvider)
        {
            // The provider is given the CPC combo box to manage.
            cpcCodePredictiveTextProvider.ManageControl(cboCpcCode);
        }
    }
}
