/*
 * DevExpress repository item for the MRU editor registered as "EntityMruEdit", which pairs it with
 * MruEditRepositoryControl. The static constructor runs Register before the type is first used,
 * and the UserRepositoryItem attribute names Register for the editor registrar. Identity is kept
 * in the PropertyStore under a private key.
 */
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using System;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    [UserRepositoryItem("Register")]
    public class MruEditRepository : RepositoryItemMRUEdit
    {
        #region Private Variables

        /// <summary>
        /// Key for Identity in the PropertyStore. It differs from the "Identity" key used by
        /// TextBoxRepository.
        /// </summary>
        private const string MruEditRepositoryIdentity = "MruEditRepositoryIdentity";

        #endregion

        #region Constructors + Statics

        /// <summary>
        /// Registers the custom entity text box
        /// </summary>
        static MruEditRepository()
        {
            Register();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The setter stores the Guid itself, and the getter parses it back from its string form.
        /// When nothing is stored, it returns Guid.Empty.
        /// </summary>
        public Guid Identity
        {
            get
            {
                var identityObj = PropertyStore[MruEditRepositoryIdentity];

                return identityObj != null ? new Guid(identityObj.ToString()) : Guid.Empty;
            }
            
            set
            {
                PropertyStore[MruEditRepositoryIdentity] = value;
            }
        }

        /// <summary>
        /// Must match the name passed to EditorClassInfo in Register, or the item would not be tied
        /// to its control.
        /// </summary>
        public override string EditorTypeName { get { return "EntityMruEdit"; } }

        #endregion

        #region Public Functions

        /// <summary>
        /// Registers this editor on the system
        /// </summary>
        public static void Register()
        {
            // Ties the editor name to the control type, this repository type, the text-edit view
            // info, painter and accessibility type.
            var info = new EditorClassInfo("EntityMruEdit", typeof(MruEditRepositoryControl), typeof(MruEditRepository), 
                                           typeof(DevExpress.XtraEditors.ViewInfo.TextEditViewInfo), 
                                           new DevExpress.XtraEditors.Drawing.TextEditPainter(), true, null,
                                           typeof(DevExpress.Accessibility.TextEditAccessible));
            
            EditorRegistrationInfo.Default.Editors.Add(info);
        }

        #endregion
    }
}
