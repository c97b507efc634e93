/*
 * Rewrites a declaration type code of three or more characters when the status code is one of the
 * listed arrived statuses, swapping a third character of D, E, F or K for A, B, C or J. Any other
 * input comes back unchanged.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Reporting.Reports.ArrivedStatus
{
    public static class ArrivedStatusDeclarationTypeHelper
    {
        /// <summary>
        /// Status codes treated as arrived. The method checks membership by numeric value, so a
        /// code absent here, such as 14, leaves the type unmapped.
        /// </summary>
        internal enum ArrivedStatus
        {
            Accepted = 11,
            AcceptedWithErrors = 12,
            AcceptedWithCredibilityChecks = 13,
            AcceptedOnHoldDocumentCheck = 19,
            AcceptedOnHoldPhysicalCheck = 21,
            AcceptedOnHoldDocumentAndPhysicalCheck=22,
            AcceptedOnHoldDefraCheck=24,
            LodgedPostClearanceDocumentCheck=25,
            AcceptedPostClearanceDocumentCheck=26,
            Cleared=27,
            PermittedToProgress=28,
            PermittedToProgressPostClearanceDocumentCheck=29,
            AcceptedOnHoldPaymentRequired=30,
            AcceptedOnHoldIssueWithPayment=31,
            GoodsReleasedPostClearanceDocumentCheck=33,
            AcceptedAndQueried=41
        }

        internal static string MapDeclarationType(ICdsDeclarationStatusLookup cdsDeclarationStatusLookup, string cdsDeclarationDeclarationType)
        {
            if (!System.Enum.IsDefined(typeof(ArrivedStatus), cdsDeclarationStatusLookup.Code) || string.IsNullOrEmpty(cdsDeclarationDeclarationType) || cdsDeclarationDeclarationType.Length < 3)
            {
                return cdsDeclarationDeclarationType;
            }

            // Only the third character is mapped. For example, XYE becomes XYB, and anything past
            // the third character is dropped by the Substring below.
            var lastChar = cdsDeclarationDeclarationType[2];

            switch (lastChar)
            {
                case 'D':  lastChar = 'A';
                    break;
                case 'E':  lastChar = 'B';
                    break;
                case 'F':  lastChar = 'C';
                    break;
                case 'K':  lastChar = 'J';
                    break;
            }
            return cdsDeclarationDeclarationType.Substring(0, 2) + lastChar;

        }
    }
}
