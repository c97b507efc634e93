/*
 * Defines the DevExpress text-edit repository item that RepositoryHandlerBase creates. It is
 * registered under the name "SequoiaEntityTextBox", so grid cells edited with it host a
 * SequoiaEntityTextBox control. Registration runs from the static constructor on first use and is
 * exposed to the designer through the UserRepositoryItem attribute. A Guid Identity is kept in the
 * PropertyStore.
 */
using System;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository
{
    [UserRepositoryItem("Register")]
    public class SequoiaEntityTextBoxRepository : RepositoryItemTextEdit
    {
        /// <summary>
        /// Stored under "TextBoxIdentity" and parsed back through its string form; the value is
        /// Guid.Empty when unset.
        /// </summary>
        public Guid Identity
        {
            get
            {
                var identity = PropertyStore["TextBoxIdentity"];
                if (identity != null)
                {
                    return new Guid(identity.ToString());
                }
                
                return Guid.Empty;
            }
            set { PropertyStore["TextBoxIdentity"] = value; }
        }

        public override string EditorTypeName
        {
            get { return "SequoiaEntityTextBox"; }
        }

        static SequoiaEntityTextBoxRepository()
        {
            Register();
        }

        public static void Register()
        {
            // Registering SequoiaEntityTextBox as the editor control is what lets
            // RepositoryHandlerBase's Enter handler cast the sender successfully.
            var info = new EditorClassInfo("SequoiaEntityTextBox", typeof(SequoiaEntityTextBox), typeof(SequoiaEntityTextBoxRepository), typeof(TextEditViewInfo), new TextEditPainter(), true, null, typeof(DevExpress.Accessibility.TextEditAccessible));
            EditorRegistrationInfo.Default.Editors.Add(info);
        }
    }
}
