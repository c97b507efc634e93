/*
 * Sets the agent file reference on a segment. It prefers the FWB agent reference as given, and
 * otherwise falls back to a cleaned routing reference number.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
	public class FwbArdPopulator
	{
		internal void PopulateMessage(AgentReferenceDataSegment segment, IAirWaybillHeader airWaybillHeader)
		{
			if (airWaybillHeader.FwbData?.AgentReferenceFwbData != null)
			{
				segment.FileReference = airWaybillHeader.FwbData.AgentReferenceFwbData.FileReference;
			}
			else
			{
				// This fallback also runs when FwbData itself is null.
				PopulateFromRouting(segment, airWaybillHeader.Routing);
			}
		}

		private void PopulateFromRouting(AgentReferenceDataSegment segment, IRouting routing)
		{
			if (routing == null)
			{
				return;
			}
			// Slashes and hyphens are removed, so "AB/12-34" becomes "AB1234". A null or empty
			// number becomes an empty reference.
			var referenceNumber = !string.IsNullOrEmpty(routing.ReferenceNumber) ? routing.ReferenceNumber.Replace("/", "").Replace("-", "") : string.Empty;
			// The cleaned reference is cut to its first 15 characters. A 20-character reference
			// keeps characters 0 to 14.
			if (referenceNumber.Length > 15)
			{
				referenceNumber = referenceNumber.Substring(0, 15);
			}

			segment.FileReference = referenceNumber;
		}
	}
}
