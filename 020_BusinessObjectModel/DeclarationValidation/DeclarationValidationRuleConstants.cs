/*
 * Declares thirteen three-letter declaration type codes as public static strings, each field's
 * value the same as its name.
 */
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation
{
    public class DeclarationTypeConstants
    {
        /// <summary>
        /// The fields are static but neither const nor readonly, so code can reassign them at run
        /// time.
        /// </summary>
        public static string OLE = "OLE";
        public static string FSD = "FSD";
        public static string IFW = "IFW";
        public static string ISW = "ISW";
        public static string IFD = "IFD";
        public static string ESP = "ESP";
        public static string ICR = "ICR";
        public static string ESD = "ESD";
        public static string EFD = "EFD";
        public static string ISD = "ISD";
        public static string ELP = "ELP";
        public static string ECR = "ECR";
        public static string SFD = "SFD";
    }
}
