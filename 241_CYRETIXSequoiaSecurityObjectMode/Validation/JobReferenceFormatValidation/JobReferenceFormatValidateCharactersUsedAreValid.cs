/*
 * Rejects a job reference format whose free text breaks the character rule. The free text is the
 * criteria with its five bracketed tokens removed, and it may hold only hyphens, uppercase
 * letters, digits and parentheses, up to 18 characters. Execute screens the input and passes real
 * formats to DoValidation, which strips the tokens and tests what is left against one pattern.
 */
#region Using Directives

using System;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.SecurityObjectModel.Properties;
using CYRETIX.Sequoia.SecurityObjectModel.Validation;

#endregion

namespace CYRETIX.Sequoia.SecurityObjectModel.Validation.JobReferenceFormatValidation
{
    /// <summary>
    /// Characters used in the criteria should use only set of characters
    /// </summary>
    internal class JobReferenceFormatValidateCharactersUsedAreValid : IValidationRule
    {
        #region Implementation of IValidationRule

        public IFailedValidationDetail Execute(object objectToValidate)
        {
            var tmp = objectToValidate as JobReferenceFormat;

            // Anything that is not a JobReferenceFormat, and any null entity, passes, because a
            // null return means no failure.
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
            // If there is no Job Reference Format given then there is nothing to validate
            if (string.IsNullOrEmpty(objectToTest.Criteria))
            {
                return null;
            }

            // Use the free text to validate
            var freeText = new StringBuilder(objectToTest.Criteria);
            // Tokens are matched case-sensitively, so "[jobno]" stays in place and its brackets
            // and lowercase letters then fail the pattern.
            freeText.Replace("[JOBTYPE]", string.Empty);
            freeText.Replace("[JOBNO]", string.Empty);
            freeText.Replace("[DATE]", string.Empty);
            freeText.Replace("[SITE]", string.Empty);
            freeText.Replace("[JOBMODE]", string.Empty);

            // The {0,18} quantifier also allows an empty remainder, so "[JOBTYPE][JOBNO]" passes.
            // "AB/[JOBNO]" leaves "AB/" and fails on the slash.
            if (!RegexLibrary.TestValid("^[\\-A-Z0-9\\(\\)]{0,18}$", freeText.ToString()))
            {
                return new FailedValidationDetail()
                           {
                               ErrorMessage =
                                   Resources.
                                   JobReferenceFormatValidateCharactersUsedAreValidMessage,
                               RuleName = "JobReferenceFormatValidateCharactersUsedAreValid",
                               ErrorType = FailedValidationType.Error,
                               
                           };
            }

            return null;
        }

        

        #endregion Validation logic
    }
}
