/*
 * Outcome of a successful template save: the manager sets row version and identifier from the
 * service reply, and the dialog presenter adds name, description and account.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateManagers
{
    public class SavedTemplateMetaData
    {
        public int RowVersion { get; set; }

        public IEntityIdentifier TemplateEntityIdentifier { get; set; }

        public string TemplateName { get; set; }

        public string TemplateDescription { get; set; }

        public IAccountLookup AccountLookup { get; set; }
    }
}
