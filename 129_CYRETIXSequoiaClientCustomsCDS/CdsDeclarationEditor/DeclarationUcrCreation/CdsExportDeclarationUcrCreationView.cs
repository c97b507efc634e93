/*
 * WinForms user control for the export declaration UCR dialog. It binds the unique reference box
 * to a view object, shows fixed explanatory rich text and forwards the Create DUCR button to the
 * presenter's accept command. The presenter must call SetBindingSource and SetPresenter before the
 * button is clicked, since the click handler uses m_Presenter. GetViewInfo gives the host the
 * caption and sizes.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationUcrCreation
{
    public partial class CdsExportDeclarationUcrCreationView : UserControl, ICdsExportDeclarationUcrCreationView
    {
        private CdsExportDeclarationUcrCreationViewObject m_ViewObject;
        private ICdsExportDeclarationUcrCreationPresenter m_Presenter;

        public CdsExportDeclarationUcrCreationView()
        {
            InitializeComponent();
        }

        #region IView

        /// <summary>
        /// The requested and minimum sizes are equal, and the maximise and minimise boxes are
        /// turned off.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            // define this instance's viewInfo
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://viewTypeName", "CdsExportDeclarationUcrCreation");
            viewInfo.Add("info://caption", Resources.CdsExportDeclarationUcrCreationCaption);
            viewInfo.Add("info://requestedSize", new System.Drawing.Size(688, 313));
            viewInfo.Add("info://minimumSize", new System.Drawing.Size(688, 313));
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", false);

            return viewInfo;
        }

        public void SetBindingSource(CdsExportDeclarationUcrCreationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            // Clearing first lets SetBindingSource run again with a new object. Adding a second
            // binding for EditValue would make WinForms throw.
            UnbindControls();
            BindControls();
        }

        private void UnbindControls()
        {
            txtUniqueReference.DataBindings.Clear();
        }

        private void BindControls()
        {
            // With OnValidation, UniqueReference is written only when the editor validates, for
            // example when focus leaves it. The text box mask limits input to 1 to 19 characters
            // from A to Z, 0 to 9 and hyphen.
            txtUniqueReference.DataBindings.Add("EditValue", m_ViewObject, "UniqueReference",
                false, DataSourceUpdateMode.OnValidation);

            // Replaces the RtfText loaded from the designer resource, so any text change belongs
            // in GetRtfFormattedString.
            rtfEditorControl1.RtfText = GetRtfFormattedString();
        }

        #endregion

        public void SetPresenter(ICdsExportDeclarationUcrCreationPresenter presenter)
        {
            m_Presenter = presenter;
        }

        private void OnCreateDucrButtonClick(object sender, EventArgs e)
        {
            // Unlike Cancel, the OK button has no DialogResult. Whether the dialog closes depends
            // entirely on the presenter's command.
            m_Presenter.AcceptChangesCommand.Execute(null);
        }

        private string GetRtfFormattedString()
        {
            // Fixed help text shown in the read-only rich edit control. It explains how the UCR is
            // put together from the year digit, an EORI, a hyphen and the unique reference.
            const string rtfSourceRun =
                @"{\rtf1\deff0{\fonttbl{\f0 Times New Roman;}{\f1 Segoe UI VSS (Regular);}}{\colortbl\red0\green0\blue0 ;\red0\green0\blue255 ;\red255\green255\blue255 ;}{\*\listoverridetable}{\stylesheet {\ql\cf0 Normal;}{\*\cs1\cf0 Default Paragraph Font;}{\*\cs2\sbasedon1\cf0 Line Number;}{\*\cs3\ul\cf1 Hyperlink;}}\sectd\pard\plain\ql{\f1\fs20\cf0\chcbpat2 A Declaration UCR, declared as a Previous Document, is required for export declarations and must be unique.}\par\pard\plain\ql\f1\fs20\par\pard\plain\ql{\f1\fs20\cf0\chcbpat2 Part numbers are\~}{\i\f1\fs20\cf0\chcbpat2 not supported}{\f1\fs20\cf0\chcbpat2 \~ for CDS export declarations.}\f1\fs20\par\pard\plain\ql\f1\fs20\par\pard\plain\ql{\f1\fs20\cf0\chcbpat2 The Declaration UCR is constructed as a single number to represent the current year, followed by the Declarant EORI (or Exporter's if configured in CRM), a hyphen and then a unique reference up to 19 characters in length.}\f1\fs20\par\pard\plain\ql\f1\fs20\par\pard\plain\ql{\f1\fs20\cf0\chcbpat2 Please provide the unique reference below to be used in the Declaration UCR.}\cf0\par}";
            return rtfSourceRun;
        }
    }
}
