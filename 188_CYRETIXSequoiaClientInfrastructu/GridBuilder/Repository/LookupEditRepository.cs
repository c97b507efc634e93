/*
 * Base DevExpress repository item for entity lookup editors. Registering the "EntityLookupEdit"
 * name makes grids create a LookupEditRepositoryControl for it, using the text-edit view info,
 * painter and accessibility types. Identity is virtual so derived items can store it under their
 * own key.
 */
using System;
using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    [UserRepositoryItem("Register")]
    public class LookupEditRepository : RepositoryItemLookUpEdit
    {
        private const string LookupEditRepositoryIdentity = "LookupEditRepositoryIdentity";

        public virtual Guid Identity
        {
            get
            {
                object value = this.PropertyStore[LookupEditRepositoryIdentity];
                // Parsed back from its string form; Guid.Empty when nothing is stored.
                return value == null ? Guid.Empty : new Guid(value.ToString());
            }
            set { this.PropertyStore[LookupEditRepositoryIdentity] = value; }
        }

        public override string EditorTypeName
        {
            get { return "EntityLookupEdit"; }
        }

        /// <summary>
        /// Registers the editor on first use of the type.
        /// </summary>
        static LookupEditRepository()
        {
            Register();
        }

        public static void Register()
        {
            var info = new EditorClassInfo(
                "EntityLookupEdit",
                typeof(LookupEditRepositoryControl),
                typeof(LookupEditRepository),
                typeof(TextEditViewInfo),
                new TextEditPainter(),
                true, null,
                typeof(TextEditAccessible));
            EditorRegistrationInfo.Default.Editors.Add(info);
        }
    }
}
