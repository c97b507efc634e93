/*
 * Checks terms-of-payment records and then inserts or updates them through the job costing data
 * provider. Add and update follow the same steps: run the object's own commit validation, convert
 * it to a data record, and compare its payment term with every stored record. All messages are
 * gathered into one list, and any message produces a fault instead of the write, so the provider
 * is only called once the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;

namespace CYRETIX.Sequoia.JobCostingService.TermsOfPaymentImplementation
{
	internal class TermsOfPaymentImpl
	{
		#region Private Attributes
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
		private readonly IJobCostingDataProvider m_JobCostingDataProvider;
		#endregion

		#region Constructor
		public TermsOfPaymentImpl(IJobCostingDataProvider jobCostingDataProvider)
		{
			m_JobCostingDataProvider = jobCostingDataProvider;
		}
		#endregion

		#region Internal Methods
		internal IJobCostingTermsOfPaymentData AddTermsOfPayment(ITermsOfPayment termsOfPayment)
		{
			var validationErrors = Validate(termsOfPayment);
			var termsOfPaymentData = termsOfPayment.ToData();
			// Appends to the same list as validation, so a single fault can report field errors
			// and a duplicate term together.
			CheckForDuplicate(termsOfPaymentData, validationErrors);
			if (validationErrors.Any())
			{
				throw new FaultException<JobCostingTermsOfPaymentValidationFault>(new JobCostingTermsOfPaymentValidationFault { ValidationErrors = validationErrors },
				new FaultReason("Add terms of payment failed validation"));
			}
			Logger.Debug(x => x.Message("About to add termsofpayment with paymentterm [{0}]", termsOfPayment.PaymentTerm));
			return m_JobCostingDataProvider.AddTermsOfPayment(termsOfPaymentData);
		}

		internal void UpdateTermsOfPayment(ITermsOfPayment termsOfPayment)
		{
			var validationErrors = Validate(termsOfPayment);
			var termsOfPaymentData = termsOfPayment.ToData();
			CheckForDuplicate(termsOfPaymentData, validationErrors);
			if (validationErrors.Any())
			{
				throw new FaultException<JobCostingTermsOfPaymentValidationFault>(new JobCostingTermsOfPaymentValidationFault { ValidationErrors = validationErrors },
				new FaultReason("Update terms of payment failed validation"));
			}
			Logger.Debug(x => x.Message("About to update termsofpayment with paymentterm [{0}]", termsOfPaymentData.PaymentTerm));
			m_JobCostingDataProvider.UpdateTermsOfPayment(termsOfPaymentData);
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Records that share the candidate's id are skipped so an update can keep its own term;
		/// for example, id 5 renamed from "Net 30" to "NET 30" passes, but it fails if id 7 already
		/// holds "net 30". A null list from the provider skips the check.
		/// </summary>
		private void CheckForDuplicate(IJobCostingTermsOfPaymentData termsOfPayment, IList<string> validationErrors)
		{
			var allTermsOfPayment = m_JobCostingDataProvider.GetAllTermsOfPayment();
			if (allTermsOfPayment != null)
			{
				if (allTermsOfPayment.Any(x => x.TermsOfPaymentId != termsOfPayment.TermsOfPaymentId
					&& x.PaymentTerm.Equals(termsOfPayment.PaymentTerm, StringComparison.InvariantCultureIgnoreCase)))
				{
					validationErrors.Add("Terms Of Payment payment term already exists on another Terms Of Payment record");
				}
			}
		}

		/// <summary>
		/// Returns only the error messages, in the order the object reports them; an empty list
		/// means the object passed.
		/// </summary>
		private IList<string> Validate(ITermsOfPayment objectToValidate)
		{
			IList<string> result = new List<String>();
			var validationContext = new ValidationContext
			{
				ValidationLevel = ValidationLevel.Error,
				ValidationMode = ValidationMode.UpToSpecifiedLevel,
				ValidationType = ValidationType.Commit
			};

			var errors = objectToValidate.Validate(validationContext).ToList();
			foreach (var error in errors)
			{
				result.Add(error.ErrorMessage);
			}
			return result;
		}
		#endregion
	}
}
