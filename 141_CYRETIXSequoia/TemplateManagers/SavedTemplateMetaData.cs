/*
 * Holds a saved template's name and description as two settable strings.
 */
namespace CYRETIX.Sequoia.Client.Ics.TemplateManagers
{
    public class SavedTemplateMetaData
    {
        public string TemplateName { get; set; }
        public string TemplateDescription { get; set; }
    }
}
