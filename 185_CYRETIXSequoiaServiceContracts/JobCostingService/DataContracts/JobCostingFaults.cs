/*
 * Four fault detail types, for VAT code, terms of payment, charge code and exchange rate problems.
 * Each holds a list of validation error strings that its constructor starts empty. They carry
 * data-contract attributes only. The data-contract serializer does not run constructors, so the
 * list can stay null when a received message omits it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
	[DataContract]
	public class JobCostingVatCodeValidationFault
	{
		[DataMember]
		public IList<string> ValidationErrors { get; set; }

		public JobCostingVatCodeValidationFault()
		{
			ValidationErrors = new List<string>();
		}
	}

	[DataContract]
	public class JobCostingTermsOfPaymentValidationFault
	{
		[DataMember]
		public IList<string> ValidationErrors { get; set; }

		public JobCostingTermsOfPaymentValidationFault()
		{
			ValidationErrors = new List<string>();
		}
	}

	[DataContract]
	public class JobCostingChargeCodeValidationFault
	{
		[DataMember]
		public IList<string> ValidationErrors { get; set; }

		public JobCostingChargeCodeValidationFault()
		{
			ValidationErrors = new List<string>();
		}
	}

	[DataContract]
	public class JobCostingExchangeRateValidationFault
	{
		[DataMember]
		public IList<string> ValidationErrors { get; set; }

		public JobCostingExchangeRateValidationFault()
		{
			ValidationErrors = new List<string>();
		}
	}
}
