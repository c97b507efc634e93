/*
 * Shows a DeclarationType as its Name for display only, passing strings through and giving an
 * empty string when no type is present.
 */
using FensaFen.UI;
using System;
using CYRETIX.Sequoia.BusinessObjectModel;


namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters
{
    public class DeclarationTypeDataConverter : DataConverter
    {
        public override bool CanParse { get { return false; } }

        public override Type DataType { get { return typeof(DeclarationType); } }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            // A value that is not a DeclarationType becomes null through the as cast.
            var dt = pValue as DeclarationType;
            return !dt.IsBusinessObjectNull() ? dt.Name : string.Empty;
        }
    }
}
