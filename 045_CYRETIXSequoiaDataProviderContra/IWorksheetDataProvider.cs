using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using Entities = CYRETIX.Sequoia.Common.Domain.Entities;
using Enums = CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
	public interface IWorksheetDataProvider
	{
		/// <summary>
		/// Add a new worksheet.
		/// </summary>
		/// <param name="worksheetHeader">The header for the worksheet to be added.</param>
		void CreateWorksheet(IWorksheetHeader worksheetHeader);

		/// <summary>
		/// Modifies a worksheet.
		/// </summary>
		/// <param name="worksheetHeader">The modified header for the worksheet'</param>
		void UpdateWorksheet(IWorksheetHeader worksheetHeader);

		/// <summary>
		/// Returns the worksheet data for a particular worksheet.
		/// </summary>
		/// <param name="worksheetReference">The reference of the Worksheet being requested</param>
		/// <param name="errors">List to populate with any error messages retrieved from the database</param>
		/// <returns>A populated worksheet.</returns>
		IWorksheetHeader GetWorksheet(string worksheetReference, List<string> errors);

		/// <summary>
		/// Deletes a worksheet.
		/// </summary>
		/// <param name="worksheetReference">The identifier of the worksheet to be deleted.</param>
		/// <param name="errors">List to populate with any error messages retrieved from the database</param>
		/// <returns>True if the delete is successful, false otherwise.</returns>
		bool DeleteWorksheet(string worksheetReference, List<string> errors);

		/// <summary>
		/// Returns a collection of security codes associated to bound worksheets for a Client.
		/// </summary>
		/// <param name="customerIdentifier">The customer identifier.</param>
		/// <returns>A collection of translator summaries for the agents associated to bound worksheets.</returns>
		IEnumerable<ITranslatorSummary> GetTranslatorsByCustomer(Guid customerIdentifier);

		/// <summary>
		/// Creates / updates / deletes the TransitionalData associated with the supplied WorksheetHeaderIdentifier
		/// </summary>
		/// <param name="worksheetRowItems">A collection of TransitionalData.</param>
		/// <param name="declarationUcr">The declaration ucr.</param>
		/// <param name="declarationUcrPartNumber">The declaration ucr part number.</param>
		/// <param name="errors">List to populate with any error messages retrieved from the database</param>
		bool SaveTransitionalData(List<IWorksheetRowItem> worksheetRowItems, string declarationUcr, string declarationUcrPartNumber, List<string> errors);

		/// <summary>
		/// Returns collection of, potentially filtered, transitional data.
		/// </summary>
		/// <param name="sequoiaQuery">The query used to filter the results.</param>
		/// <returns>A collection of TransitionalDatas.</returns>
		IList<ITransitionalData> GetTransitionalData(FilterCriteriaDto sequoiaQuery);

		/// <summary>
		/// Returns collection of, potentially filtered, transitional data for a worksheet.
		/// </summary>
		/// <param name="worksheetReference">The reference of the Worksheet being requested</param>
		/// <param name="errors">List to populate with any error messages retrieved from the database</param>
		/// <returns>A collection of TransitionalDatas.</returns>
		IList<ITransitionalData> GetTransitionalDataForWorksheet(string worksheetReference, List<string> errors);

		/// <summary>
		/// Get rows for worksheet 
		/// </summary>
		/// <param name="worksheetReference">The reference of the Worksheet being requested</param>
		/// <returns>Collecton of worksheetRows</returns>
		IList<IWorksheetRow> GetWorksheetRows(string worksheetReference);

	    /// <summary>
	    /// Returns a collection of worksheets modified within the specified date range
	    /// </summary>
	    /// <param name="startDate">The startDate, which cannot be null</param>
	    /// <param name="endDate">The endDate, which is nullable</param>
	    /// <returns>A collection of worksheets with their status</returns>
	    IList<IWorksheetModified> GetWorksheetsModifiedWithinDateRange(DateTime startDate, DateTime? endDate);


	    /// <summary>
        /// Get a collection of available worksheets for customerShortCode and movement
        /// </summary>
        /// <param name="customerShortCode">Short code for customer.</param>
        /// <param name="declarationMovement">Declaration Movement (Import or Export).</param>
        /// <returns>All available worksheets.</returns>
        IList<IWorksheetSummary> GetWorksheetsAvailableForDeclaration(string customerShortCode, Enums::Movement declarationMovement);

        /// <summary>
        /// Get all worksheet headers for a collection of identifiers
        /// </summary>
        /// <param name="worksheetHeaderIds">Collection of worksheet header identifiers</param>
        /// <returns>collection of worksheet headers</returns>
	    IList<IWorksheetHeader> GetWorksheetHeadersByIdentifiers(IList<Guid> worksheetHeaderIds);

        /// <summary>
	    /// Get Worksheet Reference from Declaration Id 
	    /// </summary>
	    /// <param name="declarationId">An unique id of declaration</param>
	    /// <returns>A customr reference of the worksheet for the given declaration id</returns>
        string GetWorksheetReferenceAssociatedToDeclaration(Guid declarationId);

		/// <summary>
        /// Get all worksheet row items linked to the given worksheet rows
		/// </summary>
		/// <param name="worksheetRowIds">Worksheet row ids</param>
        /// <returns>Collection of worksheet row identifiers</returns>
		IList<Guid> GetWorksheetRowItemsLinkedToWorksheetRow(IList<Guid> worksheetRowIds);

        /// <summary>
        /// Get worksheet header id by reference
        /// </summary>
        /// <param name="worksheetReference">worksheet reference.</param>
        /// <returns>Return unique identifier for the worksheet Id based on reference.</returns>
        Guid? GetWorksheetHeaderIdByReference(string worksheetReference);

        /// <summary>
        /// Return True if the worksheet is used otherwise false.
        /// </summary>
        /// <param name="worksheetHeaderId">worksheet header Identifier.</param>
        /// <returns>Return true if the worksheet is used otherwise false.</returns>
        bool IsWorksheetUsed(Guid worksheetHeaderId);

        /// <summary>
        /// Update worksheet header customer account id.
        /// </summary>
        /// <param name="worksheetHeaderId">worksheet header Identifier.</param>
        /// <param name="newWorksheetCustomerAccountId">new worksheet customer account Identifier.</param>
        void UpdateWorksheetCustomerAccount(Guid worksheetHeaderId, Guid newWorksheetCustomerAccountId);
	}
}
