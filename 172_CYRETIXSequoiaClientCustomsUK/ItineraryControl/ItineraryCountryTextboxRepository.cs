/*
 * Registers ItineraryCountryTextbox with DevExpress as an editor named
 * ItineraryCountryTextboxRepository, so that grid columns can host it through this repository
 * item. The static constructor calls Register before the type is first used. The registration
 * links the editor and repository types under the name that EditorTypeName returns here and that
 * the textbox sets on itself.
 */
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using System;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;

namespace CYRETIX.Sequoia.Client.Customs.UK.ItineraryControl
{
    [UserRepositoryItem("Register")]
    public class ItineraryCountryTextboxRepository : RepositoryItemTextEdit
    {
        public Guid Identity
        {
            get
            {
                object o = PropertyStore["ItineraryCountryIdentity"];
                // The stored value is read back through its string form, and an absent entry gives
                // Guid.Empty.
                return o != null ? new Guid(o.ToString()) : Guid.Empty;
            }
            set { PropertyStore["ItineraryCountryIdentity"] = value; }
        }

        public override string EditorTypeName
        {
            get { return "ItineraryCountryTextboxRepository"; }
        }

        static ItineraryCountryTextboxRepository()
        {
            Register();
        }

        public static void Register()
        {
            EditorClassInfo info =
                new EditorClassInfo("ItineraryCountryTextboxRepository",
                                    typeof(ItineraryCountryTextbox),
                                    typeof(ItineraryCountryTextboxRepository),
                                    typeof(DevExpress.XtraEditors.ViewInfo.TextEditViewInfo),
                                    new DevExpress.XtraEditors.Drawing.TextEditPainter(), true, null,
                                    typeof(DevExpress.Accessibility.TextEditAccessible));

            EditorRegistrationInfo.Default.Editors.Add(info);
        }
    }
}
