/*
 * Holds the shed, master and house entered in the send dialog and checks that they are complete.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Client.Erts.AirlineFallBackFrx
{
	public class SendFrxViewObject
	{
		/// <summary>
		/// Expected as 12 characters including the separator.
		/// </summary>
		public string AirWaybillMaster { get; set; }
		public string Shed { get; set; }
		public string House { get; set; }

		/// <summary>
		/// Yields lazily, one result per broken rule. For each field the missing and incomplete
		/// checks exclude each other, and House may be empty. For example, Shed ABC yields only
		/// IncompleteShed.
		/// </summary>
		public IEnumerable<IFailedValidationResult> Validate()
		{
			if (string.IsNullOrEmpty(Shed))
			{
				yield return new FailedValidationResult { ErrorMessage="Shed/Airport must be populated", ErrorType= FailedValidationType.Error, RuleName="MissingShed" };
			}

			if (!string.IsNullOrEmpty(Shed) && Shed.Length != 6)
			{
				yield return new FailedValidationResult { ErrorMessage = "Shed/Airport not completely populated", ErrorType = FailedValidationType.Error, RuleName = "IncompleteShed" };
			}

			if (string.IsNullOrEmpty(AirWaybillMaster))
			{
				yield return new FailedValidationResult { ErrorMessage = "Master Air Waybill must be populated", ErrorType = FailedValidationType.Error, RuleName = "MissingMasterAirWaybill" };
			}

			if (!string.IsNullOrEmpty(AirWaybillMaster) && AirWaybillMaster.Length != 12)
			{
				yield return new FailedValidationResult { ErrorMessage = "Master Air Waybill not completely populated", ErrorType = FailedValidationType.Error, RuleName = "IncompleteMasterAirWaybill" };
			}

			if (!string.IsNullOrEmpty(House) && House.Length != 8)
			{
				yield return new FailedValidationResult { ErrorMessage = "House Air Waybill not completely populated", ErrorType = FailedValidationType.Error, RuleName = "IncompleteHouse" };
			}
		}

		/// <summary>
		/// Sets empty strings rather than null; Validate treats both as missing for shed and
		/// master.
		/// </summary>
		public void Clear()
		{
			Shed = string.Empty;
			AirWaybillMaster = string.Empty;
			House = string.Empty;
		}
	}
}
