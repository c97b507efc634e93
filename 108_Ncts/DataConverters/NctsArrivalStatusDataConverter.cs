/*
 * Turns an NctsArrival into display text for its arrival status, and only formats, since CanParse
 * is false. String values pass through unchanged. A null arrival or a null status gives empty
 * text. A stored arrival status description takes priority only when the status equals the
 * transmission-failed status row.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.UI;
using System;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Ncts.DataConverters
{
    public class NctsArrivalStatusDataConverter : DataConverter
    {
        public override bool CanParse
        {
            get { return false; }
        }

        public override Type DataType
        {
            get { return typeof(NctsArrival); }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue as string;
            }

            var arrival = pValue as NctsArrival;
            // A null arrival ends formatting here with empty text, before any status property is
            // read.
            if (arrival.IsBusinessObjectNull())
            {
                return string.Empty;
            }

            /*
             * [April 2014] Where the NCTS movement status indicates the movement was created 
             * but was never transmitted/saved, there would not be any communication with ASYCUDA
             * and a different status should be displayed instead of "Transmission Failed"
             */

            if (!string.IsNullOrEmpty(arrival.NctsArrivalStatusDescription) && 
                StatusIndicatesTransmissionFailure(arrival.ArrivalStatus))
            {
                // If the stored description is empty, the failed status falls through to its own
                // Description below.
                return arrival.NctsArrivalStatusDescription;
            }

            if (!arrival.ArrivalStatus.IsBusinessObjectNull())
            {
                return arrival.ArrivalStatus.Description;
            }

            return string.Empty;
        }

        private bool StatusIndicatesTransmissionFailure(ArrivalStatus nctsArrivalStatus)
        {
            if (nctsArrivalStatus.IsBusinessObjectNull())
            {
                return false;
            }

            // The failed-status row is fetched through the status's own persistence manager, and
            // the match uses Equals.
            return nctsArrivalStatus.Equals(ArrivalStatusDataRow.ArrivalTransmissionFailed(nctsArrivalStatus.PersistenceManager));
        }
    }
}
