/*
 * Supplies the image for a validation grid's status cell, picked by the row's severity. Convert
 * takes the row object and hands it to GetImageFromValidationRecord when it is a validation view
 * object. Any other row gets a 1x1 placeholder bitmap instead, and so does any severity the switch
 * does not list.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.GridBuilders.DataConverters
{
    using System.Drawing;

    using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
    using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.ValidationRulesEngine.Repository;

    using DevExpress.Data;

    public class SafetyAndSecurityDeclarationValidationRuleSeverityLevelDataConverter : IGridDataConverter
    {
        /// <summary>
        /// One blank bitmap per converter, reused for every row that has no icon, so the cell gets
        /// an empty image rather than null.
        /// </summary>
        private readonly Image m_NoImage = new Bitmap(1, 1);

        public UnboundColumnType ConvertsTo
        {
            get
            {
                return UnboundColumnType.Object;
            }
        }

        public object Convert(object rowData)
        {
            var validationRecord = rowData as SafetyAndSecurityDeclarationValidationViewObject;
            // A null row also fails the cast and ends up here.
            if (validationRecord == null)
            {
                return m_NoImage;
            }
           
            return GetImageFromValidationRecord(validationRecord);
        }

        private object GetImageFromValidationRecord(SafetyAndSecurityDeclarationValidationViewObject validationViewObject)
        {
            switch (validationViewObject.Severity)
            {
                case ValidationSeverity.Warning:
                    return Resources.Warning;
                case ValidationSeverity.Error:
                    return Resources.Error;
                case ValidationSeverity.Info:
                    return Resources.Info;
                // Critical reuses the Error image, so Critical and Error rows look the same in the
                // grid.
                case ValidationSeverity.Critical:
                    return Resources.Error;
                default:
                    return m_NoImage;
            }
        }
    }
}
