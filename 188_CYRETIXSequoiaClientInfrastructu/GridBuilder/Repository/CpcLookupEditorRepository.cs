/*
 * Registers the "CpcEntityLookupEdit" editor name so grids using this repository item create a
 * CpcCodeLookupEditRepositoryControl, reusing the text-edit view info, painter and accessibility
 * types. The item inherits the lookup repository but keeps its Identity under its own
 * PropertyStore key.
 */
using System;
using System.Windows.Forms;
using DevExpress.Accessibility;
using DevExpress.Utils;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    [UserRepositoryItem("Register")]
    public class CpcLookupEditorRepository : LookupEditRepository
    {
        /// <summary>
        /// Uses a different key from the base lookup repository, so the overriding Identity reads
        /// and writes a separate entry.
        /// </summary>
        private const string LookupEditRepositoryIdentity = "CpcLookupEditRepositoryIdentity";

        public override Guid Identity
        {
            get
            {
                object value = this.PropertyStore[LookupEditRepositoryIdentity];
                return value == null ? Guid.Empty : new Guid(value.ToString());
            }
            set { this.PropertyStore[LookupEditRepositoryIdentity] = value; }
        }

        public override string EditorTypeName
        {
            get { return "CpcEntityLookupEdit"; }
        }

        /// <summary>
        /// Runs Register on first use of the type so the editor name exists before a grid needs it.
        /// </summary>
        static CpcLookupEditorRepository()
        {
            Register();
        }

        public static void Register()
        {
            var info = new EditorClassInfo(
                "CpcEntityLookupEdit",
                typeof(CpcCodeLookupEditRepositoryControl),
                typeof(CpcLookupEditorRepository),
                typeof(TextEditViewInfo),
                new TextEditPainter(),
                true, null,
                typeof(TextEditAccessible));
            EditorRegistrationInfo.Default.Editors.Add(info);
        }
    }
}
