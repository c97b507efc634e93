/*
 * Supplies the image for an object-typed unbound grid column, chosen from the severity of a
 * validation row. Convert casts the row to a validation view object and passes it to the severity
 * switch. A null row or a row of any other type gets a blank placeholder image.
 */
using System;
using System.Drawing;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders.DataConverters
{
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Validation;
    using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
    using CYRETIX.Sequoia.ValidationRulesEngine.Repository;

    public class DeclarationValidationRuleSeverityLevelDataConverter : IGridDataConverter
    {
        /// <summary>
        /// A 1x1 bitmap created once per converter instance and shared by every unmatched row and
        /// unknown severity, so the cell still receives an image object.
        /// </summary>
        private readonly Image m_NoImage = new Bitmap(1, 1);

        public DevExpress.Data.UnboundColumnType ConvertsTo
        {
            get
            {
                return DevExpress.Data.UnboundColumnType.Object;
            }
        }

        public object Convert(object rowData)
        {
            var declarationRuleViewObject = rowData as CdsDeclarationValidationViewObject;
            return declarationRuleViewObject == null ? m_NoImage : GetImageFromValidationRecord(declarationRuleViewObject);
        }

        private Object GetImageFromValidationRecord(CdsDeclarationValidationViewObject validationViewObject)
        {
            switch (validationViewObject.Severity)
            {
                case ValidationSeverity.Warning:
                    return Resources.Warning;
                case ValidationSeverity.Error:
                    return Resources.Error;
                case ValidationSeverity.Information:
                    return Resources.Info;
                // EmbeddedError reuses the Error icon, so the two severities look identical in the
                // grid.
                case ValidationSeverity.EmbeddedError:
                    return Resources.Error;
                // Any severity not listed above falls back to the blank bitmap.
                default:
                    return m_NoImage;
            }
        }
    }
}
