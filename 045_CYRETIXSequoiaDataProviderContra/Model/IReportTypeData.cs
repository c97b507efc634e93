namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
	using System;
	
	/// <summary>
    /// ReportTypeData DataProvider contract class
    /// </summary>    
    public interface IReportTypeData
	{
		/// <summary>
        /// Gets or sets the ReportTypeId
        /// </summary>
        Guid ReportTypeId { get; set; }
        
		/// <summary>
        /// Gets or sets the Code
        /// </summary>
		string Code { get; set; }
        
		/// <summary>
        /// Gets or sets the Name
        /// </summary>
		string Name { get; set; }
        
		/// <summary>
        /// Gets or sets the DisplayName
        /// </summary>
		string DisplayName { get; set; }
        
	}
}
