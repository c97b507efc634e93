/*
 * Formats a movement's status for display, preferring the movement's own status description when
 * its status is one of the transmission-failure statuses. GetStatus chooses the text.
 * StatusIndicatesTransmissionFailure compares the status against four failure rows, looked up
 * through the status's own persistence manager. Parsing text back into a value is switched off.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.UI;
using System;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Ncts.DataConverters
{
    public class NctsMovementStatusDataConverter : DataConverter
    {
        public override bool CanParse
        {
            get { return false; }
        }

        public override Type DataType
        {
            get { return typeof(NctsMovement); }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            // A value that is already text is passed through untouched instead of being read as a
            // movement.
            if (pValue is string)
            {
                return pValue as string;
            }
            return GetStatus(pValue as NctsMovement);
        }

        private static object GetStatus(NctsMovement movement)
        {
            if (movement.IsBusinessObjectNull())
            {
                return string.Empty;
            }

            /*
             * [April 2014] Where the NCTS movement status indicates the movement was created 
             * but was never transmitted/saved, there would not be any communication with ASYCUDA
             * and a different status should be displayed instead of "Transmission Failed"
             */

            if (!string.IsNullOrEmpty(movement.NctsMovementStatusDescription) && 
                StatusIndicatesTransmissionFailure(movement.NctsStatus))
            {
                // Both conditions are needed. For a failure status with an empty description, the
                // generic status text below is shown instead.
                return movement.NctsMovementStatusDescription;
            }
                
            return movement.NctsStatus.Descrption;
        }

        private static bool StatusIndicatesTransmissionFailure(NctsStatus movementNctsStatus)
        {
            // The four reference rows are fetched through the same persistence manager that owns
            // the status being checked.
            var persistenceManager = movementNctsStatus.PersistenceManager;

            return 
                movementNctsStatus.Equals(NctsStatusDataRow.ArrivalTransmissionFailed(persistenceManager)) ||
                movementNctsStatus.Equals(NctsStatusDataRow.DeclarationCancellationTransmissionFailed(persistenceManager)) ||
                movementNctsStatus.Equals(NctsStatusDataRow.DeclarationTransmissionFailed(persistenceManager)) ||
                movementNctsStatus.Equals(NctsStatusDataRow.UnloadingRemarksTransmissionFailed(persistenceManager));
        }
    }
}
