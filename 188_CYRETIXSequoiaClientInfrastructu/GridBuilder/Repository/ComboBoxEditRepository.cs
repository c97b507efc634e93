/*
 * Defines a DevExpress repository item and its in-grid editor for picking an entity by typing its
 * match-column text into a combo box whose buttons are removed. Registering the
 * "EntityComboBoxEdit" name makes grids create a ComboBoxEditRepositoryControl for this item. On
 * entry the control binds the entity held in EditValue, and the base class resolves the typed text
 * to exactly one entity on validation. The result is written back to EditValue, QueryContent is
 * raised when '?' is typed, and focus tabs onward once the text fills MaxLength.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    [UserRepositoryItem("Register")]
    public class ComboBoxEditRepository : RepositoryItemComboBox
    {
        private const string ComboBoxEditRepositoryIdentity = "ComboBoxEditRepositoryIdentity";

        /// <summary>
        /// Stored in the PropertyStore as a Guid and read back by parsing its string form; an item
        /// with nothing stored reports Guid.Empty.
        /// </summary>
        public Guid Identity
        {
            get
            {
                object value = this.PropertyStore[ComboBoxEditRepositoryIdentity];
                return value == null ? Guid.Empty : new Guid(value.ToString());
            }
            set { this.PropertyStore[ComboBoxEditRepositoryIdentity] = value; }
        }

        public override string EditorTypeName
        {
            get { return "EntityComboBoxEdit"; }
        }

        /// <summary>
        /// Runs Register the first time the type is used, so the editor name is known before a grid
        /// asks for it.
        /// </summary>
        static ComboBoxEditRepository()
        {
            Register();
        }

        public static void Register()
        {
            var info = new EditorClassInfo("EntityComboBoxEdit",
                                           typeof(ComboBoxEditRepositoryControl),
                                           typeof(ComboBoxEditRepository),
                                           typeof(TextEditViewInfo),
                                           new TextEditPainter(),
                                           true, null,
                                           typeof(TextEditAccessible));
            EditorRegistrationInfo.Default.Editors.Add(info);
        }
    }

    internal class ComboBoxEditRepositoryControl : ComboBoxEditRepositoryControlBase, ILookupDialog
    {
        public event EventHandler<EventArgs> QueryContent;

        public bool HandleQuestionMark { get; set; }

        public string EditorTypeName { get; set; }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            this.BoundEntity = EditValue as Entity;
            // Detaching first keeps repeated entries from attaching the handler more than once,
            // which would raise QueryContent several times for each '?'.
            KeyPress -= KeyPressEventHandler;
            KeyPress += KeyPressEventHandler;

            // Remove the dropdown and clear buttons.
            this.Properties.Buttons.Clear();
            // -1 leaves no button acting as the dropdown action once the button collection has
            // been emptied.
            this.Properties.ActionButtonIndex = -1;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (e.Cancel)
            {
                return;
            }
            // Reached only when base validation accepted the text. EditValue takes the entity the
            // base bound: the single match, or the null entity for blank text.
            EditValue = BoundEntity;
        }

        /// <summary>
        /// When nothing is bound yet, the incoming entity's own PersistenceManager is used. That
        /// manager supplies the null entity of the same type, or reloads the entity by its primary
        /// key. Assigning BoundEntity also refreshes Text.
        /// </summary>
        public void SetContents(Entity entity)
        {
            BoundEntity = entity.IsNullEntity
                              ? (BoundEntity ?? entity).PersistenceManager.GetNullEntity(entity.GetType())
                              : (BoundEntity ?? entity).PersistenceManager.GetEntity(entity.PrimaryKey);
        }

        private void KeyPressEventHandler(object sender, KeyPressEventArgs e)
        {
            // Keys other than '?', or '?' when the feature is off or has no listener, pass through
            // as normal typing; a handled '?' is kept out of the text.
            if (e.KeyChar != '?' || !HandleQuestionMark || QueryContent == null) 
                return;

            e.Handled = true;
            RaiseQueryContent();
        }

        private void RaiseQueryContent()
        {
            if (QueryContent != null)
                QueryContent(this, EventArgs.Empty);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // With MaxLength 5, typing the fifth character of "AB12C" leaves the caret at 5, so
            // Tab is sent. Editing inside a full field, with the caret before 5, does not tab.
            if (AutoTab && Properties.MaxLength > 0 && Text.Length == Properties.MaxLength && this.SelectionStart == Properties.MaxLength)
                SendKey(new KeyEventArgs(Keys.Tab));
        }
    }
}
