/*
 * Holds a template's name and description as plain settable properties.
 */
namespace CYRETIX.Sequoia.Client.Ctc.TemplateManagers
{
    public class SavedTemplateMetaData
    {
        public string TemplateName { get; set; }

        public string TemplateDescription { get; set; }
    }
}
