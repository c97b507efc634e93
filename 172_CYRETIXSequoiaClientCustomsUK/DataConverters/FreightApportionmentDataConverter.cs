/*
 * String converter whose parse turns null, non-string, empty or whitespace-only input into null.
 */
using System;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    public class FreightApportionmentDataConverter : DataConverter
    {
        public override bool CanFormat
        {
            get { return true; }
        }

        public override bool CanParse
        {
            get { return true; }
        }

        public override Type DataType
        {
            get { return typeof(string); }
        }

        protected override object ParseCore(Type pDesiredType, object pValue)
        {
            var result = pValue as string;

            if (result == null)
            {
                return null;
            }

            // Trim is used only for the emptiness test, so "  " becomes null while " A " is
            // returned untrimmed as " A ".
            return string.IsNullOrEmpty(result.Trim()) ? null : result;
        }
    }
}
