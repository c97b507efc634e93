/*
 * Wraps a transport-type lookup for list display, showing "Code - Description" (code A and
 * description B give "A - B"), or an empty string with no lookup.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System;

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects
{
	public class CtcTransportTypeViewObject
	{
		private readonly IMeansOfTransportTypeLookup m_WrappedEntity;

		public String TransportTypeDisplayValue
		{
			get
			{
				if (m_WrappedEntity != null)
					return $"{m_WrappedEntity.Code} - {m_WrappedEntity.Description}";
				return String.Empty;
			}
		}

		public string Code => m_WrappedEntity?.Code;

		public CtcTransportTypeViewObject(IMeansOfTransportTypeLookup transportType)
		{
			m_WrappedEntity = transportType;
		}

		public override string ToString()
		{
			// Returns Code, so null when no lookup is wrapped.
			return Code;
		}
	}
}
