/*
 * Hosts a memo editor where the user enters a reason for amending a declaration, with OK and
 * Cancel buttons. The presenter must be set through SetPresenter before SetBindingSource is
 * called, because binding reads the presenter's AcceptChangesCommand to wire up the OK button.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.AmendmentEditor
{
	public partial class CdsDeclarationAmendmentDialog : XtraUserControl, ICdsDeclarationAmendmentDialog
	{
		private CdsDeclarationAmendmentViewObject m_ViewObject;
		private ICdsDeclarationAmendmentPresenter m_Presenter;

		public CdsDeclarationAmendmentDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Gives the hosting window its type name, caption and a fixed 540 by 303 size, and turns
		/// off the maximise and minimise boxes.
		/// </summary>
		public IViewInfo GetViewInfo()
		{
			var viewInfo = new ViewInfo();
			viewInfo.Add("info://viewTypeName", "CdsDeclarationAmendment");
			viewInfo.Add("info://caption", Resources.CdsDeclarationAmendmentCaption);
			viewInfo.Add("info://requestedSize", new System.Drawing.Size(540, 303));
			viewInfo.Add("info://minimumSize", new System.Drawing.Size(540, 303));
			viewInfo.Add("info://showMaximiseBox", false);
			viewInfo.Add("info://showMinimiseBox", false);
			return viewInfo;
		}

		public void SetBindingSource(CdsDeclarationAmendmentViewObject viewObject)
		{
			m_ViewObject = viewObject;

            // Clearing the old binding first, and unbinding the button below, lets this method run
            // again without stacking a second binding or click handler.
            edtReasonForAmendment.DataBindings.Clear();
			// With OnValidation, ReasonForAmendment on the view object only changes when the
			// editor validates, for example when it loses focus.
			edtReasonForAmendment.DataBindings.Add("EditValue", m_ViewObject, nameof(m_ViewObject.ReasonForAmendment), false, DataSourceUpdateMode.OnValidation);
            
            SimpleButtonClickCommandBinder.Unbind(btnOk);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.AcceptChangesCommand, btnOk);
        }

        public void SetPresenter(ICdsDeclarationAmendmentPresenter presenter)
		{
			m_Presenter = presenter;
		}
    }
}
