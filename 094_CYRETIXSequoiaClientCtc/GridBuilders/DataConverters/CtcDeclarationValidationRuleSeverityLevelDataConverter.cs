/*
 * Turns a validation row's severity into the image shown in a grid's unbound column. Convert
 * accepts any row object. Anything that is not a CtcValidationViewObject, and any severity the
 * switch does not list, gets a blank 1×1 bitmap instead of an icon.
 */
using System;
using System.Drawing;
using CYRETIX.Sequoia.Client.Ctc.Validation.Dialog;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;
using DevExpress.Data;
using Resources = CYRETIX.Sequoia.Client.Ctc.Properties.Resources;

namespace CYRETIX.Sequoia.Client.Ctc.GridBuilders.DataConverters
{
    public class CtcDeclarationValidationRuleSeverityLevelDataConverter : IGridDataConverter
    { 
        /// <summary>
        /// The unbound column carries the raw Image object rather than text or a number.
        /// </summary>
        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.Object; }
        }

        public object Convert(object rowData)
        {
            var validationViewObject = rowData as CtcValidationViewObject;

            if (validationViewObject == null)
                return m_NoImage;

            return GetImageFromValidationRecord(validationViewObject);
        }

        private object GetImageFromValidationRecord(CtcValidationViewObject validationViewObject)
        {
            switch (validationViewObject.Severity)
            {
                case ValidationSeverity.Warning:
                    return Resources.Warning;
                case ValidationSeverity.Error:
                    return Resources.Error;
                case ValidationSeverity.Info:
                    return Resources.Info;
                // Mandatory rules use the same icon as errors, so the two look identical in the
                // grid.
                case ValidationSeverity.Mandatory:
                    return Resources.Error;
                default:
                    return m_NoImage;
            }
        }

        /// <summary>
        /// One blank bitmap is created per converter and returned for every unmatched row, rather
        /// than a new bitmap for each row.
        /// </summary>
        private readonly Image m_NoImage = new Bitmap(1, 1);
    }
}
