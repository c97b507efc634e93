namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
	
    /// <summary>
    /// MeasurePreferenceCorrelationData DataProvider contract class
    /// </summary>    
    public interface IMeasurePreferenceCorrelationData
    {
		/// <summary>
        /// Gets or sets the MeasurePreferenceCorrelationId
        /// </summary>
        Guid MeasurePreferenceCorrelationId { get; set; }
        
		/// <summary>
        /// Gets or sets the CpcMeasureGroupId
        /// </summary>
		Guid? CpcMeasureGroupId { get; set; }
        
		/// <summary>
        /// Gets or sets the CpcMeasureTypeId
        /// </summary>
		Guid? CpcMeasureTypeId { get; set; }
        
		/// <summary>
        /// Gets or sets the TaxRateId
        /// </summary>
		Guid? TaxRateId { get; set; }
        
		/// <summary>
        /// Gets or sets the PreferenceCodeId
        /// </summary>
		Guid? PreferenceCodeId { get; set; }
        
		/// <summary>
        /// Gets or sets the IsTariffMeasure
        /// </summary>
		bool IsTariffMeasure { get; set; }
        
	}
}
