namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
	
    /// <summary>
    /// MeasureDocumentData DataProvider contract class
    /// </summary>    
    public interface IMeasureDocumentData
    {
		/// <summary>
        /// Gets or sets the MeasureDocumentId
        /// </summary>
        Guid MeasureDocumentId { get; set; }
        
		/// <summary>
        /// Gets or sets the CpcMeasureGroupId
        /// </summary>
        Guid CpcMeasureGroupId { get; set; }
        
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
        /// Gets or sets the MeasureProcessId
        /// </summary>
		Guid? MeasureProcessId { get; set; }
        
		/// <summary>
        /// Gets or sets the Description
        /// </summary>
		string Description { get; set; }
        
		/// <summary>
        /// Gets or sets the IsTariffMeasure
        /// </summary>
		bool? IsTariffMeasure { get; set; }
        
	}
}
