/*
 * Turns a stored Template into declaration XML, branching on the template type. Import-item and
 * export-item templates produce only an <item> fragment, cut from a serialized declaration built
 * from the template's stored Xml. Every other template type goes through DeclarationBuilderService
 * with a TemplateDeclarationDefaulter and is serialized as a full declaration object graph. Any
 * failure is logged and reported as a generic error with an empty result.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.ResponseGeneration;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapTemplateToDeclarationToXml : IMapBusinessObjectToXml
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Implementation of IMapBusinessObjectToXml

        public string MapBusinessObjectToXml(CYRETIXBusinessObject businessObject, List<string> errors)
        {

            if (BusinessObjectFunctions.IsBusinessObjectNull(businessObject))
            {
                errors.Add("BusinessObject is null");
                return string.Empty;
            }

            if (!(businessObject is Template))
            {
                errors.Add("BusinessObject is not Template");
                return string.Empty;
            }
            try
            {
                var template = businessObject as Template;
                // Any template type other than the two item types counts as a full-declaration
                // template.
                if (template.TemplateType != TemplateTypeDataRow.ImportItem(template.PersistenceManager)
                    && template.TemplateType != TemplateTypeDataRow.ExportItem(template.PersistenceManager))
                {
                    return MakeFullDeclarationXml(template);
                }

                return MakeItemDeclarationXml(template);
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred", ex);
                errors.Add("Error generating response");
            }
            return string.Empty;
        }

        #endregion

        private string MakeItemDeclarationXml(Template template)
        {
            // The item template type picks the declaration type code: IFD for import items, EFD
            // for everything else that reaches here, which can only be export items.
            string templateType = template.TemplateType == TemplateTypeDataRow.ImportItem(template.PersistenceManager) ? "IFD" : "EFD";
            var declarationType =
                template.PersistenceManager.GetEntity<DeclarationType>(
                    new RdbQuery(typeof(DeclarationType),
                                 DeclarationTypeDataRow.CodeEntityColumn,
                                 EntityQueryOp.EQ, templateType));
            Declaration declaration = Declaration.Create(declarationType);
            // The item at index 0 that Declaration.Create leaves on the header is deleted before
            // the template Xml is deserialized onto the header; if Create produced no items, this
            // index throws and the caller's catch handles it.
            declaration.SadHeader.DeleteItem(declaration.SadHeader.DeclarationItems[0]);

            BusinessObjectSerializationFunctions.Deserialize(template.Xml, template.PersistenceManager, declaration.SadHeader);

            IDeclaration importExportDeclaration;
            // The graph is cast with as to the import or export class based on the declaration
            // type; a graph of the other class would become null before serialization.
            if (declaration.DeclarationType.IsImport)
            {
                importExportDeclaration = MapDeclarationToDeclarationObjectGraph.MapDeclarationToObjectGraph(declaration) as importDeclaration;
            }
            else
            {
                importExportDeclaration = MapDeclarationToDeclarationObjectGraph.MapDeclarationToObjectGraph(declaration) as exportDeclaration;
            }

            // Only the first item is returned. The serialized declaration is cut down to its first
            // <item>...</item> span, and the surrounding declaration elements are discarded.
            return GetItemTemplate(CYRETIX.Common.Utilities.SerializeObjectToXml(importExportDeclaration), "<item>", "</item>");
        }

        /// <summary>
        /// The search is ordinal and matches the exact tag text, so an opening tag carrying
        /// attributes is not found. In that case IndexOf returns -1 and Substring throws. Example:
        /// in "&lt;a&gt;&lt;item&gt;&lt;x/&gt;&lt;/item&gt;&lt;/a&gt;", tagStart is 3 and tagEnd is
        /// 13, so the length is 13-3+7=17, which gives "&lt;item&gt;&lt;x/&gt;&lt;/item&gt;".
        /// </summary>
        private string GetItemTemplate(string actualElement, string startElement, string endElement)
        {
            int tagStart = actualElement.IndexOf(startElement, StringComparison.Ordinal);
            int tagEnd = actualElement.IndexOf(endElement, StringComparison.Ordinal);

            var elementString = actualElement.Substring(tagStart, tagEnd-tagStart+endElement.Length);
            return elementString;
        }

        private string MakeFullDeclarationXml(Template template)
        {
            // The declaration type is looked up by matching its Code column against the template
            // type's Description.
            var declarationType =
                template.PersistenceManager.GetEntity<DeclarationType>(
                    new RdbQuery(typeof(DeclarationType),
                                 DeclarationTypeDataRow.CodeEntityColumn,
                                 EntityQueryOp.EQ, template.TemplateType.Description));

            IDeclarationBuilderService declarationBuilder = new DeclarationBuilderService();
            // The defaulter is registered under the full type name of Template, and the template
            // passed in the source list at the next line is the object it works from.
            declarationBuilder.Register<TemplateDeclarationDefaulter>(typeof(Template).ToString());
            var declaration = declarationBuilder.CreateDeclaration(declarationType, new List<object> { template });
            // The builder's status is replaced with the null DeclarationStatus entity before the
            // declaration is mapped and serialized.
            declaration.DeclarationStatus = declaration.PersistenceManager.GetNullEntity<DeclarationStatus>();

            return CYRETIX.Common.Utilities.SerializeObjectToXml(MapDeclarationToDeclarationObjectGraph.MapDeclarationToObjectGraph(declaration));
        }
    }
}
