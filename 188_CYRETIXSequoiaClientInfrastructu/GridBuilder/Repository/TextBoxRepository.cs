/*
 * DevExpress repository item for the text editor registered as "EntityTextBox", which pairs it
 * with the EntityTextBox control. The static constructor runs Register before first use, and the
 * UserRepositoryItem attribute names Register for the editor registrar. Identity is kept in the
 * PropertyStore under the "Identity" key.
 */
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using System;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    [UserRepositoryItem("Register")]
    public class TextBoxRepository : RepositoryItemTextEdit
    {
        #region Public Properties
        /// <summary>
        /// The setter stores the Guid itself, and the getter parses it back from its string form.
        /// When nothing is stored, it returns Guid.Empty.
        /// </summary>
        public Guid Identity
        {
            get
            {
                var identityObj = PropertyStore["Identity"];

                return identityObj != null ? new Guid(identityObj.ToString()) : Guid.Empty;
            }

            set
            {
                PropertyStore["Identity"] = value;
            }
        }
        #endregion

        #region Constructors + Statics

        /// <summary>
        /// Registers the custom entity text box
        /// </summary>
        static TextBoxRepository()
        {
            Register();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Must match the name used in Register, or the item would not be tied to its control.
        /// </summary>
        public override string EditorTypeName { get { return "EntityTextBox"; } }
        #endregion

        #region Public Functions
        /// <summary>
        /// Registers this editor on the system
        /// </summary>
        public static void Register()
        {
            // Ties the editor name to the EntityTextBox control, this repository type, the
            // text-edit view info, painter and accessibility type.
            var info = new EditorClassInfo("EntityTextBox", typeof(EntityTextBox),
                                           typeof(TextBoxRepository), typeof(DevExpress.XtraEditors.ViewInfo.TextEditViewInfo),
                                           new DevExpress.XtraEditors.Drawing.TextEditPainter(), true, null,
                                           typeof(DevExpress.Accessibility.TextEditAccessible));

            EditorRegistrationInfo.Default.Editors.Add(info);
        }
        #endregion
    }
}
