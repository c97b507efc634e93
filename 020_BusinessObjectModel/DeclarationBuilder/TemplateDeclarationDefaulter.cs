/*
 * Replaces the declaration's content with a template's serialized XML at priority 0, so it runs
 * before the job header and shipment defaulters. Populate guard-checks the input as a Template and
 * deletes the first item. It then deserializes the template XML into the declaration, re-adding an
 * empty item if none came back, because later defaulters index item 0.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    public class TemplateDeclarationDefaulter : IDeclarationDefaulter
    {
        public int Priority
        {
            get { return 0; }
        }

        public void Populate(Declaration declarationToPopulate, object objectToPopulateFrom)
        {
            CYRETIX.Common.Guard.Check.ValidBusinessObject<Template>(objectToPopulateFrom as CYRETIXBusinessObject);

            var template = objectToPopulateFrom as Template;
            declarationToPopulate.SadHeader.DeleteItem(declarationToPopulate.SadHeader.DeclarationItems[0]);
            BusinessObjectSerializationFunctions.Deserialize(template.Xml, declarationToPopulate.PersistenceManager, declarationToPopulate);
            if (declarationToPopulate.SadHeader.DeclarationItems.Count == 0)
            {
                declarationToPopulate.SadHeader.AddNewItem();
            }
        }
    }
}
