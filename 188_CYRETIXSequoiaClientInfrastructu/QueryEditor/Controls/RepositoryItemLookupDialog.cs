/*
 * Repository item for the lookup dialog editor. It copies the display and value member names from
 * its configuration and binds to its own empty BindingSource, which the presenter later fills with
 * chosen entities. It also replaces the default buttons with a single search button. Registration
 * ties the editor name to the editor, this item type and a button-edit view and painter.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Services;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Controls;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor.Controls
{
    [UserRepositoryItem( "RegisterLookupDialogEditor" )]
    public class RepositoryItemLookupDialog : RepositoryItemLookUpEdit
    {
        public IRepositoryItemLookupDialogConfiguration Configuration { get; private set; }

        private readonly BindingSource m_BindingSource = new BindingSource();
        private readonly EditorButton m_SearchButton = new EditorButton( ButtonPredefines.Close );

        /// <summary>
        /// Leaves Configuration null and keeps the base buttons and data source, so the presenter
        /// ignores lookups.
        /// </summary>
        public RepositoryItemLookupDialog()
        {
        }

        static RepositoryItemLookupDialog()
        {
            RegisterLookupDialogEditor();
        }

        public RepositoryItemLookupDialog( IRepositoryItemLookupDialogConfiguration configuration )
        {
            Configuration = configuration;

            SetBindingValues();
            CreateButtons();
        }

        private void SetBindingValues()
        {
            DisplayMember = Configuration.DisplayMember;
            ValueMember = Configuration.ValueMember;

            // An empty NullText shows nothing while no value is set.
            NullText = string.Empty;

            DataSource = m_BindingSource;
        }

        private void CreateButtons()
        {
            // Clearing first leaves the search button, with the predefined Close glyph, as the
            // only button.
            Buttons.Clear();
            Buttons.AddRange( new[] { m_SearchButton } );
        }

        public override string EditorTypeName
        {
            get
            {
                // Must match the name used at registration.
                return EditorName;
            }
        }

        public const string EditorName = "LookupDialogEditor";
      
        public static void RegisterLookupDialogEditor()
        {
            EditorRegistrationInfo.Default.Editors.Add( new EditorClassInfo( EditorName, typeof( LookupDialogEditor ), typeof( RepositoryItemLookupDialog ), typeof( ButtonEditViewInfo ), new ButtonEditPainter(), true ) );
        }

        #region Public Methods

        public override void Assign( RepositoryItem item )
        {
            BeginUpdate();
            try
            {
                base.Assign( item );
                var editor = item as RepositoryItemLookupDialog;
                if ( editor == null )
                {
                    return;
                }

                // Only another lookup dialog item carries a configuration to copy; for any other
                // item only the base settings are assigned, inside the update bracket.
                Configuration = editor.Configuration;
            }
            finally
            {
                EndUpdate();
            }
        }

        #endregion
    }
}
