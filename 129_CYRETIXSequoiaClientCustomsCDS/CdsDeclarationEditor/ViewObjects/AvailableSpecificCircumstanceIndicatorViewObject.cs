/*
 * Wraps a specific circumstance type for display, exposing its code and a combined code and
 * description text that ToString also returns, so list controls show that text.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
	/// <summary>
	/// Represents the view object that encapsulates the available specific Circumstance Indicator
	/// </summary>
	public class AvailableSpecificCircumstanceIndicatorViewObject
	{
		private readonly ICdsSpecificCircumstanceType m_WrappedEntity;
		/// <summary>
		/// For code "ABC" and description "Sample" this yields "ABC - Sample".
		/// </summary>
		public string SpecificCircumstanceIndicatorDisplayValue => $"{m_WrappedEntity.Code} - {m_WrappedEntity.Description}";
		/// <summary>
		/// Returns null when no entity was passed to the constructor.
		/// </summary>
		public string Code => m_WrappedEntity?.Code;

		public AvailableSpecificCircumstanceIndicatorViewObject(ICdsSpecificCircumstanceType specificCircumstanceType)
		{
			m_WrappedEntity = specificCircumstanceType;
		}

		public override string ToString()
		{
			return this.SpecificCircumstanceIndicatorDisplayValue;
		}
	}
}
