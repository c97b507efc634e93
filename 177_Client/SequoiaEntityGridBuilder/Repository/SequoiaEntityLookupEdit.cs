/*
 * Defines a DevExpress lookup-edit repository item registered under the editor name
 * "SequoiaEntityLookupEdit". It uses the standard LookUpEdit control, view info and text painter.
 * The static constructor registers it the first time the type is used, and the UserRepositoryItem
 * attribute points the DevExpress designer at Register. It also keeps a Guid Identity in the
 * item's PropertyStore.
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
    public class SequoiaEntityLookupEditRepository : RepositoryItemLookUpEdit
    {
        /// <summary>
        /// Hides the base Identity. The value is stored under "LookupEditIdentity" and parsed back
        /// through its string form, giving Guid.Empty when it was never set.
        /// </summary>
        public new virtual Guid Identity
        {
            get
            {
                var identity = PropertyStore["LookupEditIdentity"];
                if (identity != null)
                {
                    return new Guid(identity.ToString());
                }

                return Guid.Empty;
            }
            set { PropertyStore["LookupEditIdentity"] = value; }
        }

        public override string EditorTypeName
        {
            get { return "SequoiaEntityLookupEdit"; }
        }

        static SequoiaEntityLookupEditRepository()
        {
            Register();
        }

        public static void Register()
        {
            // The name here matches EditorTypeName, which is how DevExpress pairs this item with
            // its registration.
            var info = new EditorClassInfo("SequoiaEntityLookupEdit", typeof(LookUpEdit), typeof(SequoiaEntityLookupEditRepository), typeof(LookUpEditViewInfo), new TextEditPainter(), true, null, typeof(DevExpress.Accessibility.TextEditAccessible));
            EditorRegistrationInfo.Default.Editors.Add(info);
        }
    }
}
