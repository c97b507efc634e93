/*
 * Holds the rule names, the guard parameter name, a country code, a country-group code and a
 * combined job-type value that the job validation rules share; being internal, none of it is
 * visible outside this assembly.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.JobValidation
{
    internal static class JobValidationConstants
    {
        internal const string JobOriginPortShouldNotBeGbRuleName = "OriginPortShouldNotBeGbRule";
        /// <summary>
        /// JobHeaderCustomerIsMandatoryRule returns this as its RuleName, so changing it changes
        /// the name callers see for that rule.
        /// </summary>
        internal const string JobHeaderCustomerIsMandatoryRuleName = "JobHeaderCustomerIsMandatoryRule";
        internal const string JobCtStatusShouldNotBeCWhenArrivedInDepRuleName = "JobCtStatusShouldNotBeCWhenArrivedInDepRule";
        internal const string JobCtStatusRuleName = "JobCtStatusRule";
        internal const string JobCtStatusMandatoryRuleName = "JobCtStatusMandatoryRule";
        internal const string JobCtStatusShouldNotBeCWhenAssociatedToNonEcShipmentRuleName = "JobCtStatusShouldNotBeCWhenAssociatedToNonEcShipmentRule";
        internal const string JobCtStatusPreventsDeclarationRuleName = "JobCtStatusPreventsDeclarationRule";
        internal const string JobUcnValueShouldBeUniqueRuleName = "JobUcnValueShouldBeUniqueRule";

        internal const string ObjectToValidateParameterName = "objectToValidate";
        internal const string GbCountryCode = "GB";
        /// <summary>
        /// Combines all six import and export values by bitwise OR into one value.
        /// </summary>
        internal const JobValidationRuleType AllJobTypes = JobValidationRuleType.AirImport | JobValidationRuleType.AirExport | JobValidationRuleType.OceanImport | JobValidationRuleType.OceanExport | JobValidationRuleType.RoadImport | JobValidationRuleType.RoadExport;

        /// <summary>
        /// Unlike the const fields above, this static readonly value is read at run time rather
        /// than copied into callers when they compile.
        /// </summary>
        internal static readonly string CountryGroupEu = "EU";
    }
}
