using System.Linq;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobValidation
{
    /// <summary>
    /// Defines a job validation rule that verifies that if no DEP was sent yet, then it is possible to choose a C CT status in the job
    /// </summary>
    public class JobCtStatusShouldNotBeCWhenArrivedInDepRule : IValidationRule
    {
        /// <summary>
        /// Gets the message to return if this validation rule fails on a <see cref="JobHeader"/> object.
        /// </summary>
        /// <value>The invalid message.</value>
        public string InvalidMessage
        {
            get { return Properties.Resources.JobCtStatusShouldNotBeCWhenArrivedInDepRuleMessage; }
        }

        /// <summary>
        /// Gets the type of this rule; that is, the general condition which this validation rule attempts to enforce
        /// </summary>
        /// <value>The type of the rule.</value>
        public int RuleType
        {
            get { return 40; }
        }

        /// <summary>
        /// Gets the name associated with this rule. Defaults to the name of the class.
        /// </summary>
        /// <value>The name of the rule.</value>
        public string RuleName
        {
            get
            {
                return JobValidationConstants.JobCtStatusShouldNotBeCWhenArrivedInDepRuleName;
            }
        }

        /// <summary>
        /// Gets the property path of the property which is failing the validation.
        /// </summary>
        /// <value>The invalid property.</value>
        /// <remarks>
        /// This property was introduced initially to use this with the WPF-based Deployment Manager. 
        /// The idea here was that when a user receives an invalid validation of a property with Data Binding, we
        /// could display, as a warning in the UI, a message to the user indicating that the property 
        /// is invalid. Unfortunately this never happened.
        /// This property might be removed soon, if there is no use for it.
        /// </remarks>
        [System.Obsolete]
        public string RulePropertyPath
        {
            get { throw new System.NotSupportedException(); }
        }

        /// <summary>
        /// Executes validation on the object provided as parameter.
        /// </summary>
        /// <param name="objectToValidate">The object to validate.</param>
        /// <returns>
        /// A boolean value that indicates if the validation was successful or not.
        /// </returns>
        public bool Execute(object objectToValidate)
        {
            Guard.Check.ArgumentIsValidBusinessObject<JobHeader>(objectToValidate as JobHeader, JobValidationConstants.ObjectToValidateParameterName);

            return ValidateRule(objectToValidate as JobHeader);
        }

        private static bool ValidateRule(JobHeader jobHeader)
        {
            // If the rule not applies, return that the validation succeeded
            if (jobHeader.CommunityTransitStatus.IsBusinessObjectNull() ||
                (jobHeader.CommunityTransitStatus != CommunityTransitDataRow.C(jobHeader.PersistenceManager)))
            {
                return true;
            }

            return jobHeader.Declarations
                .SelectMany(declaration => declaration.DepHeaders, (declaration, depHeader) => new { declaration, depHeader })
                .Where(c => !c.depHeader.IsDeleted)
                .Select(c => c.depHeader).Count() == 0;
        }
    }
}
