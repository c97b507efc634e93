/*
 * Wraps a Template as a grid row that copies its display fields and adds a Selected flag the user
 * toggles, keeping the template itself so it can be returned once the choice is made.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;


namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor
{
    public class ItemTemplateDataRow
    {
        public Template ManagedTemplate { get; private set; }
        public bool Selected { get; set; }
        public string TemplateName { get; private set; }
        public string TemplateDescription { get; private set; }
        public string AccountName { get; private set; }
        public int NumberOfItems { get; private set; }
        public string CreatedBy { get; private set; }

        public ItemTemplateDataRow(Template template)
        {
            Selected = false;
            ManagedTemplate = template;
            TemplateName = template.Name;
            TemplateDescription = template.Description;
            AccountName = template.OwnerAccountDisplayName;
            // A template with no item count shows 0, so the int column never holds null.
            NumberOfItems = template.NumberOfItems.HasValue ? template.NumberOfItems.Value : 0;
            CreatedBy = template.CreatedByUsername;
        }


        /// <summary>
        /// Appends to the caller's list rather than replacing it; a caller that wants only the new
        /// rows has to clear the list first.
        /// </summary>
        public static void GetListOfItemTemplateDataRows(IEnumerable<Template> templates,
                                                                List<ItemTemplateDataRow> dataRows)
        {
            foreach (var template in templates)
            {
                dataRows.Add(new  ItemTemplateDataRow(template));
            }
        }
    }
}
