namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.SafetyAndSecurityDeclaration
{
    using System;

    public class SafetyAndSecurityLocalReferenceManager : ISafetyAndSecurityLocalReferenceManager
    {
        /// <summary>
        /// Generates a Local Reference Number (LRN) in a specific format based on certain criteria.
        /// The generated LRN will be influenced by the provided Local Reference Number (LRN) serial number and an optional override.
        /// </summary>
        /// <param name="lrnSerialNumber">The serial number associated with the Local Reference Number.</param>
        /// <param name="lrnOverride">An optional override value for the Local Reference Number.</param>
        /// <returns>The generated Local Reference Number.</returns>
        public string GetLocalReferenceNumber(int? lrnSerialNumber, string lrnOverride)
        {
            string localReferenceNumber;

            // If an LRN override with 3 characters is provided, insert it between the date and the serial number.
            if (!string.IsNullOrEmpty(lrnOverride) && lrnOverride.Length == 3)
            {
                localReferenceNumber = $"ENSGB{DateTime.Now:yyMMdd}{lrnOverride.Substring(0, 3)}" + $"{lrnSerialNumber.ToString().PadLeft(8, '0')}";
            }
            else
            {
                localReferenceNumber = $"ENSGB{DateTime.Now:yyMMdd}" + $"{lrnSerialNumber.ToString().PadLeft(11, '0')}";
            }

            return localReferenceNumber;
        }
    }
}
