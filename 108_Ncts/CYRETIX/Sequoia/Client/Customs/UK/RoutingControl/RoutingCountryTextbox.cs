/*
 * Defines a DevExpress text-edit repository item that carries a country Guid and registers itself
 * as a custom editor. The static constructor calls Register. Register adds an EditorClassInfo that
 * pairs the editor name with RoutingCountryTextbox, this repository class, and the standard
 * text-edit view info, painter and accessibility types. This registration happens when the type is
 * first used.
 */
using DevExpress.Accessibility;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Ncts.RoutingControl;

namespace CYRETIX.Sequoia.Client.Customs.UK.RoutingControl
{
    [UserRepositoryItem("Register")]
    public class RoutingCountryTextboxRepository : RepositoryItemTextEdit
    {
        /// <summary>
        /// Identity of current Country
        /// </summary>
        public Guid Identity
        {
            get
            {
                // The Guid is boxed in PropertyStore and read back through its string form;
                // Guid.Empty is returned when nothing has been stored yet.
                object identity = PropertyStore["RoutingCountryIdentity"];
                if (identity != null)
                {
                    return new Guid(identity.ToString());
                }
                return Guid.Empty;
            }
            set
            {
                PropertyStore["RoutingCountryIdentity"] = value;
            }
        }

        /// <summary>
        /// Class name of this repositoryitem
        /// </summary>
        public override string EditorTypeName
        {
            get
            {
                // This is the same name that Register passes to EditorClassInfo.
                return "RoutingCountryTextboxRepository";
            }
        }

        /// <summary>
        /// Register method necessary for registrator mechanism
        /// </summary>
        public static void Register()
        {
            EditorClassInfo info = new EditorClassInfo("RoutingCountryTextboxRepository", typeof(RoutingCountryTextbox), typeof(RoutingCountryTextboxRepository), typeof(
                TextEditViewInfo), new TextEditPainter(), true, null, typeof(TextEditAccessible));
            EditorRegistrationInfo.Default.Editors.Add(info);
        }

        /// <summary>
        /// Constructor of repositoryitem
        /// </summary>
        public RoutingCountryTextboxRepository()
        {

        }

        /// <summary>
        /// Registers the Editors
        /// </summary>
        static RoutingCountryTextboxRepository()
        {
            Register();
        }
    }
}
