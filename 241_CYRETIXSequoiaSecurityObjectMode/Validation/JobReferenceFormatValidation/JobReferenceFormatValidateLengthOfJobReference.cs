/*
 * Builds a sample job reference from the format's criteria and fails when the sample is longer
 * than 18 characters. DoValidation calls GenerateExampleJobReference with job type "I" and site
 * "XXX". That helper replaces each token with a sample value and uses GetExampleJobNumber to
 * zero-pad the next job number to the configured length.
 */
#region Using Directives

using System.Text;
using CYRETIX.Sequoia.SecurityObjectModel.Properties;
using CYRETIX.Sequoia.SecurityObjectModel.Validation;

#endregion

namespace CYRETIX.Sequoia.SecurityObjectModel.Validation.JobReferenceFormatValidation
{
    /// <summary>
    /// A job reference cannot be greater than 18 characters.
    /// </summary>
    internal class JobReferenceFormatValidateLengthOfJobReference : IValidationRule
    {
        #region Implementation of IValidationRule

        public IFailedValidationDetail Execute(object objectToValidate)
        {
            var tmp = objectToValidate as JobReferenceFormat;

            if ((tmp == null) || (tmp.IsNullEntity))
            {
                return null;
            }

            return DoValidation(tmp);
        }

        #endregion Implementation of IValidationRule

        #region Validation logic

        private static IFailedValidationDetail DoValidation(JobReferenceFormat objectToTest)
        {
            // There is no empty-criteria guard here. A missing JobNumberLength yields an empty
            // sample, and a null Criteria gives an empty StringBuilder, so both cases pass.
            // Example: "[JOBTYPE][SITE][DATE][JOBNO]" with length 6 and next number 42 gives
            // "IXXX", four date digits and "000042", 14 characters in all, which passes.
            if (GenerateExampleJobReference(objectToTest, "I", "XXX").Length > 18)
            {
                return new FailedValidationDetail()
                           {
                               ErrorMessage =
                                   Resources.JobReferenceFormatValidateLengthOfJobReferenceMessage,
                               RuleName = "JobReferenceFormatValidateLengthOfJobReference",
                               ErrorType = FailedValidationType.Error,
                               
                           };
            }

            return null;
        }

        

        #endregion Validation logic

        #region Helper functions
        internal static string GenerateExampleJobReference(JobReferenceFormat jobReferenceFormat, string jobType, string siteCode)
        {
            if (!jobReferenceFormat.JobNumberLength.HasValue)
            {
                return string.Empty;
            }

            var output = new StringBuilder(jobReferenceFormat.Criteria);

            output.Replace("[JOBTYPE]", jobType);
            output.Replace("[JOBMODE]", "A");
            output.Replace("[JOBNO]", GetExampleJobNumber(jobReferenceFormat, jobReferenceFormat.JobNumberLength.Value));
            // The date part is always four digits taken from the current clock, so the sample's
            // length does not depend on when the check runs.
            output.Replace("[DATE]", System.DateTime.Now.ToString("yyMM"));
            output.Replace("[SITE]", siteCode);

            return output.ToString();
        }

        private static string GetExampleJobNumber(JobReferenceFormat jobReferenceFormat, int jobNumberLength)
        {
            // A missing NextJobNumber is shown as "0". PadLeft only widens, so a number with more
            // digits than the length is kept whole: 12345 with length 3 stays "12345" and makes
            // the sample longer.
            string jobNumber = jobReferenceFormat.NextJobNumber.HasValue?jobReferenceFormat.NextJobNumber.Value.ToString():"0";

            // apply zero padding to the job number
            jobNumber = jobNumber.PadLeft(jobNumberLength, '0');

            return jobNumber;

        }

        #endregion Helper functions
    }
}
