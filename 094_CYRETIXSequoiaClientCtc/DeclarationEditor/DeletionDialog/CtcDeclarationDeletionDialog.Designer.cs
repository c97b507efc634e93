using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeletionDialog
{
	public class CtcDeclarationDeletionDialog : XtraUserControl, ICtcDeclarationDeletionDialog, IViewInfoProvider
	{
		public CtcDeclarationDeletionDialog()
		{
			InitializeComponent();
		}

		private CtcDeclarationDeletionViewObject m_ViewObject;
		private ICtcDeclarationDeletionPresenter m_Presenter;

		private System.ComponentModel.IContainer components;
		private DialogTitleBar dtbReasonForAmendment;
		private MemoEdit edtReasonForAmendment;
		private SimpleButton btnCancel;
		private SimpleButton btnOk;

		// ReSharper disable RedundantAssignment
		public IViewInfo GetViewInfo()
		{
			var viewInfoToReturn = new ViewInfo
			{
				{"info://viewTypeName", "CtcDeclarationCancellation"}
				, {"info://caption", "Delete Declaration"}
				, {"info://requestedSize", new Size(540, 303)}
				, {"info://minimumSize", new Size(540, 303)}
				, {"info://showMaximiseBox", false}
				, {"info://showMinimiseBox", false}
			};

			return viewInfoToReturn;
		}
		// ReSharper restore RedundantAssignment

		public void SetBindingSource(CtcDeclarationDeletionViewObject viewObject)
		{
			m_ViewObject = viewObject;

			edtReasonForAmendment.DataBindings.Clear();
			edtReasonForAmendment.DataBindings.Add("EditValue", m_ViewObject, "ReasonForCancellation", false,
			                                       System.Windows.Forms.DataSourceUpdateMode.OnValidation);

			SimpleButtonClickCommandBinder.Unbind(btnOk);
			SimpleButtonClickCommandBinder.Bind(m_Presenter.AcceptChangesCommand, btnOk);
		}

		public void SetPresenter(ICtcDeclarationDeletionPresenter presenter)
		{
			m_Presenter = presenter;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			dtbReasonForAmendment = new DialogTitleBar();
			edtReasonForAmendment = new MemoEdit();
			btnCancel = new SimpleButton();
			btnOk = new SimpleButton();
			((System.ComponentModel.ISupportInitialize)(edtReasonForAmendment.Properties)).BeginInit();
			SuspendLayout();
			// 
			// dtbReasonForAmendment
			// 
			dtbReasonForAmendment.BackColor = Color.FromArgb(102, 147, 207);
			dtbReasonForAmendment.Description = "Please give a reason for deleting this declaration";
			dtbReasonForAmendment.Dock = DockStyle.Top;
			dtbReasonForAmendment.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dtbReasonForAmendment.Location = new Point(0, 0);
			dtbReasonForAmendment.Margin = new Padding(4);
			dtbReasonForAmendment.Name = "dtbReasonForAmendment";
			dtbReasonForAmendment.Size = new Size(698, 50);
			dtbReasonForAmendment.TabIndex = 1;
			dtbReasonForAmendment.Title = "Reason for deletion";
			// 
			// edtReasonForAmendment
			// 
			edtReasonForAmendment.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
				| AnchorStyles.Left)
				| AnchorStyles.Right)));
			edtReasonForAmendment.Location = new Point(8, 58);
			edtReasonForAmendment.Name = "edtReasonForAmendment";
			edtReasonForAmendment.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			edtReasonForAmendment.Properties.MaxLength = 512;
			edtReasonForAmendment.Size = new Size(681, 266);
			edtReasonForAmendment.TabIndex = 4;
			// 
			// btnCancel
			// 
			btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(614, 332);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 6;
			btnCancel.Text = "Cancel";
			// 
			// btnOk
			// 
			btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			btnOk.Location = new Point(507, 332);
			btnOk.Name = "btnOk";
			btnOk.Size = new Size(102, 23);
			btnOk.TabIndex = 5;
			btnOk.Text = "Request Deletion";
			// 
			// CtcDeclarationDeletionDialog
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(btnCancel);
			Controls.Add(btnOk);
			Controls.Add(edtReasonForAmendment);
			Controls.Add(dtbReasonForAmendment);
			Name = "CtcDeclarationDeletionDialog";
			Size = new Size(698, 365);
			((System.ComponentModel.ISupportInitialize)(edtReasonForAmendment.Properties)).EndInit();
			ResumeLayout(false);
		}
	}
}
