/*
 * Holds identifier strings for the declaration side of an NCTS transit: creation and transmission,
 * cancellation requests, acknowledgement and MRN allocation, control, guarantee checks and
 * release. Each member whose name also appears in NctsMovementStatus has a different value there.
 * For example, DeclarationCreated is 854E2EB9-… here and 50E615C6-… in NctsMovementStatus, so the
 * two sets cannot stand in for each other.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class NctsDeclarationStatusConstants
    {
        public const string DeclarationAwaitingTransmission = "28DED4C8-AB94-4E8A-A0A6-9F8E00A7FC8B";
        public const string DeclarationTransmissionFailed = "8155CFBB-4E5F-4180-8099-9F8E00A813D7";
        public const string DeclarationTransmitted = "6E2677D5-8950-4C31-88F7-9F8E00A81EE8";
        public const string DeclarationCancelled = "AC0D39B0-3FB7-47E0-9EA0-9F8E00A8286E";
        /// <summary>
        /// A cancellation request goes through its own awaiting, transmitted and failed values,
        /// separate from the declaration's. DeclarationTransmitted therefore does not cover a sent
        /// cancellation request.
        /// </summary>
        public const string DeclarationCancellationRequested = "1596E147-1341-4A9A-926C-9F8E00A830CE";
        public const string DeclarationCancellationRequestAwaitingTransmission = "70ED557F-0502-4F8D-A5E0-9F8E00A83E34";
        public const string DeclarationCancellationRequestTransmitted = "25D113CC-25CE-4390-BC7E-9F8E00A875A4";
        public const string DeclarationCancellationRequestTransmissionFailed = "77409020-B5C5-45DA-B177-9F8E00A8A192";
        public const string DeclarationRejected = "3EA0261A-F708-440B-9497-9F8E00A8B5C5";
        public const string DeclarationCancellationRefused = "CE8884F6-26B9-47BC-97C4-9F8E00A8C646";
        public const string DeclarationAcknowledged = "E590F329-B672-4B7B-8F21-9F8E00A8D352";
        public const string DeclarationMrnAllocated = "4BD6F117-319A-4548-9185-9F8E00A8E33D";
        public const string DeclarationUnderControl = "2FA35615-8AA8-4DBC-B125-9F8E00A8F05B";
        public const string DeclarationNotReleasedForTransit = "C8C30818-08FD-4ECE-AE4E-9F8E00A90330";
        public const string DeclarationGuaranteeNotValid = "D024CE24-BA3E-43CA-9DD3-9F8E00A91233";
        public const string DeclarationReleasedForTransit = "E82473F0-F8AC-4575-AE2C-9F8E00A91F0A";
        public const string GoodsReleasedFromTransit = "06EA4EF2-65EA-4162-AE4F-9F8E00A93074";
        /// <summary>
        /// DeclarationCreated sits at the end of the list, but member order has no effect on the
        /// values.
        /// </summary>
        public const string DeclarationCreated = "854E2EB9-7635-4AC7-95EB-9F8E00A7E5B2";
    }
}
