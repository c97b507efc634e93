/*
 * Holds identifier strings for the movement-level status of an NCTS transit, putting declaration,
 * arrival and unloading states into one set. Many names repeat those in
 * NctsDeclarationStatusConstants and NctsArrivalStatusConstants, but each repeated name has a
 * different value here. For example, DeclarationRejected is 6A4A08FE-… here and 3EA0261A-… in the
 * declaration class, so a stored status must be compared against the class it was written from.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class NctsMovementStatus
    {
        //Declaration
        public const string DeclarationCancellationRequested =  "A5FB89E4-78CC-48E1-B81B-9FC0008460CE";
        /// <summary>
        /// Cancellation names here leave out the word Request used in
        /// NctsDeclarationStatusConstants. Compare DeclarationCancellationAwaitingTransmission with
        /// DeclarationCancellationRequestAwaitingTransmission.
        /// </summary>
        public const string DeclarationCancellationAwaitingTransmission = "40002A08-51E3-4C1D-865E-9FC000848E14";
        public const string DeclarationCancellationTransmitted = "45E2C87B-F063-4B19-BCFC-9FC00084C6C3";
        public const string DeclarationCancellationTransmissionFailed = "34BB43B6-3750-455D-96EE-9FC00084F0B2";
        public const string DeclarationRejected = "6A4A08FE-A909-4FB6-B557-9FC00085254F";
        public const string DeclarationCancelled = "C66E069C-FFE7-4025-9187-9FC000853EB2";
        public const string DeclarationCancellationRefused = "24676308-B10F-4188-A620-9FC000855331";
        public const string DeclarationAcknowledged = "CCD7C209-D4F8-4922-A37F-9FC000857F68";   
        public const string DeclarationMrnAllocated = "FAAB749F-1CDE-43B7-A9B3-9FC00085A898";
        public const string DeclarationUnderControl = "4A596A10-44A2-4553-A0C4-9FC00085D24A";
        public const string DeclarationNotReleasedForTransit = "8C54F862-FACB-40D7-8009-9FC00085F26E";
        public const string DeclarationGuaranteeNotValid = "DC767709-49DD-419D-8F4C-9FC0008617E9";
        public const string DeclarationReleasedForTransit = "8F704223-07AD-4DCB-9BA6-9FC00086390D";
        public const string GoodsReleasedFromTransit = "116C053E-91DF-4E08-AAF8-9FC000867200";

        //Arrival
        public const string ArrivalRejected = "A701ED99-0472-403B-9184-9FC00086A8AF";
        public const string UnloadingPermissionGranted = "0DD2504D-C640-4053-9FD4-9FC00086B841";
        public const string UnloadingRemarksCreated = "D563FA00-34EA-4757-AD54-9FC00086D1AD";
        public const string UnloadingRemarksAwaitingTransmission = "0DB9F343-BB62-4605-B2A4-9FC00086FB9E";
        public const string UnloadingRemarksTransmitted = "D11F67D6-5A75-49F8-B451-9FC000871E5B";
        public const string UnloadingRemarksTransmissionFailed = "EB160084-BB1B-4BC3-850E-9FC000873ABC";
        public const string UnloadingInformationRejected = "3FE4DD68-147D-4F57-B60F-9FC000875A9E";

        // Declaration sub-process
        public const string TransitMovementCreated = "DB3811AB-F3B8-454D-8C59-9FC00087ED2D";
        public const string DeclarationCreated = "50E615C6-D58D-4BA8-BA57-9FC000883C8B";

        // Arrival sub-process
        public const string ArrivalCreated = "A7A5693B-CE8A-4332-B980-9FC0008854CF";

        //Declaration (Feb 2015 legislation)
        public const string DeclarationTransmissionFailed = "605AC01A-C652-46B7-8F44-A05C00D039C6";
        /// <summary>
        /// ArrivalTransmissionFailed and ArrivalTransmitted sit in this group with the declaration
        /// transmission values, so the headings above do not cleanly split declaration states from
        /// arrival states.
        /// </summary>
        public const string ArrivalTransmissionFailed = "AA8E5853-4102-433A-88D2-A05C00D05E9E";
        public const string DeclarationTransmitted = "2E2AC49A-5F8C-42E0-94ED-A05F00EE795E";
        public const string ArrivalTransmitted = "DB9BB784-9FF2-4BA5-A6AF-A06100DCA5C5";
    }
}
