/*
 * Edits a lookup value through a lookup dialog rather than a dropdown list. On each focus entry it
 * builds a presenter from its repository item's configuration and binding source. It then routes
 * typed keys, button clicks and the Return key to the presenter's lookup command with the current
 * text, and the presenter writes the chosen value back through a callback that sets EditValue.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor.Controls
{
    public class LookupDialogEditor : LookUpEdit
	{
		#region Fields

	    private ILookupDialogEditorPresenter m_Presenter;

	    #endregion

		#region Properties

		#region ISeEditor

		public override string EditorTypeName
		{
			get { return "LookupDialogEditor"; }
		}

		#endregion

		public RepositoryItemLookupDialog Properties
		{
			get { return base.Properties as RepositoryItemLookupDialog; }
		}

		#endregion


		/// <summary>
		/// Registers the editor type with the editor registry before the class is first used.
		/// </summary>
		static LookupDialogEditor()
		{
			RepositoryItemLookupDialog.RegisterLookupDialogEditor();
		}

		#region Protected Methods

	    protected override void OnEnter( EventArgs e )
	    {
            m_Presenter = new LookupDialogEditorPresenter( editValue => EditValue = editValue, Properties.Configuration, (BindingSource) Properties.DataSource );
			
			ButtonEditLookupKeyPressCommandBinder.Bind( m_Presenter.LookupEntityCommand, this, searchText => Text );
            ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupEntityCommand, this, searchText => Text);

            // Removing the handler before adding it keeps one handler attached when the editor is
            // entered again.
            MaskBox.PreviewKeyDown -= OnMaskBoxOnPreviewKeyDown;
            MaskBox.PreviewKeyDown += OnMaskBoxOnPreviewKeyDown;

	        base.OnEnter( e );
	    }

        private void OnMaskBoxOnPreviewKeyDown( object sender, PreviewKeyDownEventArgs e )
	    {
	        if ( e.KeyCode == Keys.Return )
	        {
	            m_Presenter.LookupEntityCommand.Execute( Text );
	        }
	    }

	    /// <summary>
	    /// No popup form is created, so no list popup is shown and selection goes through the
	    /// dialog.
	    /// </summary>
	    protected override PopupBaseForm CreatePopupForm()
		{
			return null;
		}

		#endregion
	}
}
