/*
 * Turns a DepHeader into its declaration UCR text for a grid column, through either the
 * DataConverter formatting path or the grid's Convert call, which both end in GetFormattedDucr.
 * The converter only formats: CanParse is false, so edited text is not turned back into a
 * DepHeader.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using FensaFen.Common.EntityModel;
using FensaFen.UI;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Export.DataConverters
{
    public class DepDeclarationUcrConverter : DataConverter, IGridDataConverter
    {
        public override bool CanParse
        {
            get { return false; }
        }

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        public override Type DataType
        {
            get { return typeof(DepHeader); }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            // Strings pass through unchanged, so a value that is already formatted is not
            // formatted again; anything that is not a DepHeader reaches GetFormattedDucr as null.
            if (pValue is string)
            {
                return pValue;
            }

            return GetFormattedDucr(pValue as DepHeader);
        }

        public object Convert(object rowData)
        {
            return GetFormattedDucr(rowData as DepHeader);
        }

        private static object GetFormattedDucr(DepHeader depHeader)
        {
            // calls to IsBusinessObjectNull are due to bug in IB, should work with normal checks but doesn't
            if (BusinessObjectFunctions.IsBusinessObjectNull(depHeader))
            {
                return string.Empty;
            }

            // A part number alone is never shown: without a UCR the result is empty.
            if (string.IsNullOrEmpty(depHeader.DeclarationUcr))
            {
                return string.Empty;
            }

            if (string.IsNullOrEmpty(depHeader.DeclarationUcrPartNumber))
            {
                return depHeader.DeclarationUcr;
            }

            // When both parts are present they are joined with a slash, e.g. UCR "ABC" and part
            // "1" give "ABC/1".
            return string.Format("{0}/{1}", depHeader.DeclarationUcr, depHeader.DeclarationUcrPartNumber);
        }
    }
}
