using System;
using System.Linq;
using System.Drawing;
using DevExpress.Data;

using CYRETIX.Sequoia.ValidationRulesEngine.Repository;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ics.GridBuilders.DataConverter
{
    /// <summary>
    /// Validation Severity Level Data Converter
    /// </summary>
    public class IcsDeclarationValidationRuleSeverityLevelDataConverter : IGridDataConverter
    {
        /// <summary>
        /// Default image
        /// </summary>
        private readonly Image m_NoImage = new Bitmap(1, 1);

        /// <summary>
        /// The output data type of the return object from the Convert()
        /// </summary>
        public UnboundColumnType ConvertsTo
        {
            // Object is the best type to cover all kind of return types
            get { return UnboundColumnType.Object; }
        }

        /// <summary>
        /// Converts the rowData to an image.
        /// </summary>
        /// <param name="rowData">Row data</param>
        /// <returns></returns>
        public object Convert(object rowData)
        {
            var message = rowData as IcsDeclarationValidationViewObject;

            return null == message ? m_NoImage : GetImageFromValidationRecord(message);
        }

        private object GetImageFromValidationRecord(IcsDeclarationValidationViewObject validationViewObject)
        {
            switch (validationViewObject.Severity)
            {
                case ValidationSeverity.Warning:
                    return CYRETIX.Sequoia.Client.Ics.Properties.Resources.warning;
                case ValidationSeverity.Error:
                    return CYRETIX.Sequoia.Client.Ics.Properties.Resources.Error;
                case ValidationSeverity.Info:
                    return CYRETIX.Sequoia.Client.Ics.Properties.Resources.Info;
                case ValidationSeverity.Fatal:
                    return CYRETIX.Sequoia.Client.Ics.Properties.Resources.Error;
                default:
                    return m_NoImage;
            }
        }
    }
}
