/*
 * Runs an ordered list of job rules against a job and collects the failures. The single instance
 * builds the list once when it is constructed, pairing each rule with a flags mask of the job
 * types it applies to. Validate can filter rules by their RuleType code. Each remaining rule then
 * runs only when the job's type has its bit set in the rule's mask. A false result or a thrown
 * exception adds a FailedValidationResult, and results come back in rule order.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.JobValidation
{
    /// <summary>
    /// The job validation controller is responsible for validating job records.
    /// To do this, it contains a list of validators that contain their own set
    /// of rules.
    /// This object is a singleton.
    /// </summary>
    public sealed class JobValidationController
    {
        /// <summary>
        /// This is created when the type is initialised, so SetupRules runs only once for the
        /// process.
        /// </summary>
        private static readonly JobValidationController m_Instance = new JobValidationController();

        public static JobValidationController Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// The list is shared by every caller of Instance; its order sets the order of the results.
        /// </summary>
        private readonly List<RuleAndRuleType> m_JobRules = new List<RuleAndRuleType>();

        /// <summary>
        /// Gets a list of job rules that can be added to a validator.
        /// </summary>
        public List<RuleAndRuleType> Rules
        {
            get { return m_JobRules; }
        }

        /// <summary>
        /// The constructor is private so the only instance is the static one.
        /// </summary>
        private JobValidationController()
        {
            SetupRules();
        }

        /// <summary>
        /// Add any rules required to validate the job.
        /// </summary>
        private void SetupRules()
        {
            // The customer rule covers all six job types, while most rules below cover export jobs
            // only.
            m_JobRules.Add(new RuleAndRuleType(new JobHeaderCustomerIsMandatoryRule(), JobValidationRuleType.AirImport | JobValidationRuleType.AirExport | JobValidationRuleType.OceanImport | JobValidationRuleType.OceanExport | JobValidationRuleType.RoadImport | JobValidationRuleType.RoadExport));

            m_JobRules.Add(new RuleAndRuleType(new JobCtStatusShouldNotBeCWhenArrivedInDepRule(), JobValidationRuleType.AirExport | JobValidationRuleType.OceanExport | JobValidationRuleType.RoadExport));

            m_JobRules.Add(new RuleAndRuleType(new JobCtStatusRule(), JobValidationRuleType.AirImport | JobValidationRuleType.AirExport | JobValidationRuleType.OceanImport | JobValidationRuleType.OceanExport | JobValidationRuleType.RoadImport | JobValidationRuleType.RoadExport));

            m_JobRules.Add(new RuleAndRuleType(new JobCtStatusShouldNotBeCWhenAssociatedToNonEcShipmentRule(), JobValidationRuleType.AirExport | JobValidationRuleType.OceanExport | JobValidationRuleType.RoadExport));

            m_JobRules.Add(new RuleAndRuleType(new JobCtStatusMandatoryRule(), JobValidationRuleType.AirExport | JobValidationRuleType.OceanExport | JobValidationRuleType.RoadExport));

            m_JobRules.Add(new RuleAndRuleType(new JobCtStatusPreventsDeclarationRule(), JobValidationRuleType.AirExport | JobValidationRuleType.OceanExport | JobValidationRuleType.RoadExport));
        }

        /// <summary>
        /// Validate the supplied job record.
        /// </summary>
        public List<IFailedValidationResult> Validate(JobHeader jobHeader, FailedValidationType failedValidationType)
        {
            return DoValidation(jobHeader, failedValidationType);
        }

        /// <summary>
        /// Perform validation using the specified failedValidationType.
        /// </summary>
        private List<IFailedValidationResult> DoValidation(JobHeader jobHeader, FailedValidationType failedValidationType)
        {
            // None means no filtering, so every rule is run subject to its job-type mask.
            if (failedValidationType == FailedValidationType.None) return DoValidation(jobHeader);

            var resultList = new List<IFailedValidationResult>();
            foreach (RuleAndRuleType ruleAndType in m_JobRules)
            {
                // The rule's integer code must equal the enum's numeric value exactly. Rules with
                // other codes are skipped even when they apply to the job type.
                if (ruleAndType.ValidationRule.RuleType == (int) failedValidationType)
                    ExecuteValidationRule(jobHeader, ruleAndType, resultList, string.Empty);
            }
            return resultList;
        }

        /// <summary>
        /// Perform validation against all rules for the specified job.
        /// </summary>
        private List<IFailedValidationResult> DoValidation(JobHeader jobHeader)
        {
            var resultList = new List<IFailedValidationResult>();
            foreach (RuleAndRuleType ruleAndType in m_JobRules)
            {
                // The results list is filled in place by each rule run.
                ExecuteValidationRule(jobHeader, ruleAndType, resultList, string.Empty);
            }
            return resultList;
        }

        /// <summary>
        /// Execute a job validation rule.
        /// </summary>
        private static void ExecuteValidationRule(JobHeader jobHeader, RuleAndRuleType ruleAndType, List<IFailedValidationResult> resultList, string messagePrefix)
        {
            // The job-type mask is checked before the rule runs, so rules for other job types
            // never execute.
            bool isApplicable = IsRuleApplicableToJobRecord(jobHeader, ruleAndType.ValidationRuleType);

            if (!isApplicable) return;

            ExecuteValidationRule(jobHeader, ruleAndType.ValidationRule, resultList, messagePrefix);
        }

        /// <summary>
        /// Given a set of rules specified by the supplied JobValidationRuleType, 
        /// indicate whether the set of rules has any rules that are applicable to
        /// the supplied job record.
        /// </summary>
        private static bool IsRuleApplicableToJobRecord(JobHeader jobHeader, JobValidationRuleType type)
        {
            // Each job type row is looked up through this job's persistence manager so that it
            // compares with the job's own JobType.
            var pManager = ((FensaFen.Persistence.Entity)jobHeader).PersistenceManager;
            // Example: an AirExport job meets JobCtStatusMandatoryRule, whose mask is AirExport,
            // OceanExport and RoadExport. The AirExport check is true, so the rule runs. An
            // AirImport job fails all six checks for that mask, so the rule is skipped.
            if (jobHeader.JobType == JobTypeDataRow.AirImport(pManager) && (type & JobValidationRuleType.AirImport) == JobValidationRuleType.AirImport)
            {
                return true;
            }
            if (jobHeader.JobType == JobTypeDataRow.AirExport(pManager) && (type & JobValidationRuleType.AirExport) == JobValidationRuleType.AirExport)
            {
                return true;
            }
            if (jobHeader.JobType == JobTypeDataRow.OceanImport(pManager) && (type & JobValidationRuleType.OceanImport) == JobValidationRuleType.OceanImport)
            {
                return true;
            }
            if (jobHeader.JobType == JobTypeDataRow.OceanExport(pManager) && (type & JobValidationRuleType.OceanExport) == JobValidationRuleType.OceanExport)
            {
                return true;
            }
            if (jobHeader.JobType == JobTypeDataRow.RoadImport(pManager) && (type & JobValidationRuleType.RoadImport) == JobValidationRuleType.RoadImport)
            {
                return true;
            }
            // A job type outside the six listed makes every rule inapplicable.
            return jobHeader.JobType == JobTypeDataRow.RoadExport(pManager) && (type & JobValidationRuleType.RoadExport) == JobValidationRuleType.RoadExport;
        }

        /// <summary>
        /// Execute the supplied rule.
        /// </summary>
        private static void ExecuteValidationRule(JobHeader jobHeader, IValidationRule rule, List<IFailedValidationResult> resultList, string messagePrefix)
        {
            // The result is nullable so that a thrown exception, which leaves it null, is told
            // apart from a false result.
            bool? result = null;

            try
            {
                // The rule gets the JobHeader itself as its object argument.
                result = rule.Execute(jobHeader);
            }
            catch (System.Exception)
            {
                // Exception occurred during validation
                resultList.Add(new FailedValidationResult { RuleName = rule.RuleName, ErrorMessage = String.Format("{0}{1}", messagePrefix, BusinessObjectStringResources.GeneralValidationErrorMessage), ErrorType = FailedValidationType.Exception });
            }

            // Only false adds an entry. After an exception the result is still null, so that rule
            // adds exactly one entry.
            if (result.HasValue && !result.Value)
            {
                // ErrorType is cast from the rule's integer RuleType, so that code also sets the
                // severity of the failure.
                resultList.Add(new FailedValidationResult { RuleName = rule.RuleName, ErrorMessage = String.Format("{0}{1}", messagePrefix, rule.InvalidMessage), ErrorType = (FailedValidationType)rule.RuleType });
            }
        }
    }
}
