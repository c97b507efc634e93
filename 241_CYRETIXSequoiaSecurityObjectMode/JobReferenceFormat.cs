/*
 * Loads or creates the job reference format, checks its settings and builds a sample reference
 * from them. Checks run only when AutoGenerate is set. Fourteen prerequisite rules run first, and
 * the length rule runs only if none of them failed. GenerateExampleJobReference relies on that
 * result and returns an empty string whenever any failure is yielded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using CYRETIX.Sequoia.SecurityObjectModel.Validation;
using CYRETIX.Sequoia.SecurityObjectModel.Validation.JobReferenceFormatValidation;


namespace CYRETIX.Sequoia.SecurityObjectModel
{
    /// <summary>
    /// JobReferenceFormat entity with a DataRow type of <see cref="JobReferenceFormatDataRow" qualifyHint="true"/>.
    /// </summary>
	[global::System.Serializable]
    public sealed class JobReferenceFormat : JobReferenceFormatDataRow
    {

		#region JobReferenceFormat()
		private JobReferenceFormat() : this((DataRowBuilder) null) {}
		#endregion

		#region JobReferenceFormat(System.Data.DataRowBuilder pRowBuilder)
        /// <summary>
        /// Initializes JobReferenceFormat instance.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Data rows contain a reference to a DataRowBuilder instance and are usually created in strongly typed 
        /// <see cref="FensaFen.Persistence.Rdb.RdbDataTable"/> NewRow method. 
        /// </para>
        /// </remarks>
        public JobReferenceFormat(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
        #endregion

		#region Instance Methods (4)

		/// <summary>
		/// Returns the stored job reference format, or a newly created one if none exists.
		/// </summary>
		public static JobReferenceFormat GetJobReferenceFormat(PersistenceManager manager)
		{
			// The query has no filter, so it asks for any stored row of this type; when none
			// exists the manager hands back a null entity rather than null.
			JobReferenceFormat jobReferenceFormat = manager.GetEntity<JobReferenceFormat>(new RdbQuery(typeof(JobReferenceFormat)));

			// If no row was found, a new entity is created through the same manager, so callers
			// never receive the null entity.
			return jobReferenceFormat.IsNullEntity ? Create<JobReferenceFormat>(manager) : jobReferenceFormat;
		}

		/// <summary>
		/// Generates a sample job reference based on the current criteria settings.
		/// </summary>
		public string GenerateExampleJobReference(string jobType, string siteCode)
		{
			// Count() enumerates the lazy iterator to the end, running every applicable rule; a
			// single failure is enough to give up and return an empty string.
			if( ValidateThis().Count() > 0 )
				return string.Empty;

			return JobReferenceFormatValidateLengthOfJobReference.GenerateExampleJobReference(this, jobType, siteCode);
		}

    	/// <summary>
    	/// The rules run lazily, only as the caller enumerates, and again on every enumeration;
    	/// with AutoGenerate false nothing is yielded.
    	/// </summary>
    	public IEnumerable<IFailedValidationDetail> ValidateThis()
		{
			if (AutoGenerate)
			{
				// The loop does not stop at the first failure, so every failing prerequisite is
				// yielded; this flag only remembers that one failed.
				bool valueFailed = false;
				foreach(var validationRule in GetPrequisiteValidationRules())
				{
					var failedValidation = validationRule.Execute(this);
					if( failedValidation != null)
					{
						valueFailed = true;
						yield return failedValidation;
					}
				}

				// The length rule runs only once all prerequisites pass, so it adds at most one
				// failure.
				if (!valueFailed)
				{
                    var lengthValidation = new JobReferenceFormatValidateLengthOfJobReference();
                    var failedValidation = lengthValidation.Execute(this);
                    if (failedValidation != null)
                        yield return failedValidation;
				}
			}
		}

		/// <summary>
		/// Fresh rule instances are built on each call; failures are reported in the order listed
		/// here.
		/// </summary>
		private static IEnumerable<IValidationRule> GetPrequisiteValidationRules()
		{
			yield return new JobReferenceFormatValidateSiteCriteriaOnlyUsedOnce();
			yield return new JobReferenceFormatValidateDateCriteriaOnlyUsedOnce();
			yield return new JobReferenceFormatValidateJobNoCriteriaOnlyUsedOnce();
			yield return new JobReferenceFormatValidateJobTypeCriteriaOnlyUsedOnce();
			yield return new JobReferenceFormatValidateDigitsInJobNumberMandatory();
			yield return new JobReferenceFormatValidateDigitsInJobNumberRange();
			yield return new JobReferenceFormatValidateNumberOfFreeTextCharacters();
			yield return new JobReferenceFormatValidateCriteriaMandatoryIfAutoGenerating();
			yield return new JobReferenceFormatValidateCharactersUsedAreValid();
			yield return new JobReferenceFormatValidateNextJobNumberShouldBeInRange();
			yield return new JobReferenceFormatValidateNextJobNumberShouldBeGreaterThanZero();
			yield return new JobReferenceFormatValidateJobNoCriteriaMandatory();
			yield return new JobReferenceFormatValidateJobNoOnly();
			yield return new JobReferenceFormatValidateJobModeCriteriaOnlyUsedOnce();
		}

		#endregion
    }
}
