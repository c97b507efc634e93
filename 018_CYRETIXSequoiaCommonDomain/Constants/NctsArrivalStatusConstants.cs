/*
 * Holds identifier strings for the arrival side of an NCTS transit: creating and transmitting the
 * arrival, unloading permission, unloading remarks, rejection and release from transit. Members
 * sharing a name with NctsMovementStatus carry different values here. A status from one class
 * never equals its namesake from the other.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class NctsArrivalStatusConstants
    {
        public const string ArrivalCreated = "90E6C287-2820-466D-8AE1-9F8E00A9B3B6";
        public const string ArrivalAwaitingTransmission = "1AD267FA-D122-4EBE-84BD-9F8E00A9BE6F";
        public const string ArrivalTransmissionFailed = "194C6884-AEFB-4F16-B7E6-9F8E00A9CF2B";
        public const string ArrivalTransmitted = "D6D6A060-9A99-4567-AC6D-9F8E00A9D97B";
        public const string ArrivalRejected = "F09745E1-B213-4C47-823E-9F8E00A9E353";
        public const string UnloadingPermissionGranted = "140564FA-34BF-4D3B-A91D-9F8E00A9EB9A";
        public const string UnloadingRemarksCreated = "D565C787-02E2-4988-81DE-9F8E00AA00E2";
        public const string UnloadingRemarksAwaitingTransmission = "CBFECD06-2788-41CF-A30D-9F8E00AA0BF7";
        public const string UnloadingRemarksTransmitted = "F58F7DAB-0E66-4D64-A4FF-9F8E00AA1D0E";
        public const string UnloadingRemarksTransmissionFailed = "CC3B50BC-3A7F-4800-AB76-9F8E00AA2C6A";
        public const string UnloadingInformationRejected = "52F816C9-93A9-47E0-B628-9F8E00AA3940";
        /// <summary>
        /// GoodsReleasedFromTransit also appears in NctsDeclarationStatusConstants and
        /// NctsMovementStatus, each time with its own value.
        /// </summary>
        public const string GoodsReleasedFromTransit = "69920105-F5DA-47DF-A434-9F8E00AA448D";
    }
}
