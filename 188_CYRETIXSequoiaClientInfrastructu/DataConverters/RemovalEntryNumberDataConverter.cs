/*
 * Shows a Removal's entry number, taken from its first response. It gives an empty string when the
 * removal or its responses are missing. It only formats for display, and text is never parsed back
 * into a Removal.
 */
using System;
using DevExpress.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters
{
    public class RemovalEntryNumberDataConverter : DataConverter
    {
        public override bool CanParse { get { return false; } }

        public override Type DataType { get { return typeof(Removal); } }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            // Strings pass through unchanged.
            if (pValue is string)
            {
                return pValue;
            }

            var removal = pValue as Removal;

            if (!removal.IsBusinessObjectNull())
            {
                return GetEntryReference(removal);
            }
            return string.Empty;
        }

        private static string GetEntryReference(Removal removal)
        {
            // Guards the index below, since with no responses there is no entry number.
            if (removal.RemovalResponses.Count == 0)
            {
                return string.Empty;
            }

            // The first response is used here, whereas the removal date converter reads the last
            // one.
            return removal.RemovalResponses[0].EntryNumber;
        }
    }
}
