using System;
using System.Collections.Generic;
using System.IO;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IClientWorksheetService
    {
        /// <summary>
        /// Gets the worksheet header.
        /// </summary>
        /// <param name="worksheetReference">The worksheet reference.</param>
        /// <returns>The worksheet, or null if not found.</returns>
        IWorksheetHeader GetWorksheetHeader(string worksheetReference);

        /// <summary>
        /// Saves changes to the worksheet header
        /// </summary>
        /// <param name="headerToSave">The header to save (must not be null)</param>
        ClientServiceSaveResult SaveChanges(IWorksheetHeader headerToSave);

        /// <summary>
        /// Gets a list of translators for a customer.
        /// </summary>
        /// <param name="accountId">The id of the account for which to retrieve translators</param> 
        /// <param name="errors">Reference to a list of strings to hold error messages</param>
        /// <returns><see cref="IList{ITranslatorSummary}"/> object containing details of the translators</returns>
        IList<ITranslatorSummary> GetTranslatorsByCustomer(Guid accountId, List<string> errors);

        /// <summary>
        /// Imports a worksheet.
        /// </summary>
        /// <param name="translatorName">The Name of the Translator</param>
        /// <param name="worksheetFileStream">The stream containing the worksheet file content to import</param>
        /// <param name="worksheetReference">The worksheet reference.</param>
        /// <param name="worksheetType">Type of the worksheet.</param>
        /// <param name="customerShortCode">The short code of the account for which the worksheet is being imported.</param>
        /// <param name="errors">Reference to a list of strings to hold error messages</param>
        void ImportWorksheet(string translatorName, Stream worksheetFileStream, string worksheetReference, string worksheetType, string customerShortCode, List<string> errors);

        /// <summary>
        /// Creates a new manual worksheet.
        /// </summary>
        /// <param name="worksheetHeader">The worksheet header.</param>
        /// <param name="errors">Reference to a list of strings to hold error messages</param>
        void CreateWorksheet(IWorksheetHeader worksheetHeader, List<string> errors);

        /// <summary>
        /// Deletes the worksheet
        /// </summary>
        /// <param name="worksheetReference">The worksheet reference.</param>
        /// <param name="errors">Reference to a list of strings to hold error messages</param>
        bool DeleteWorksheet(string worksheetReference, List<string> errors);

        /// <summary>
        /// Toggles a worksheet finalised or not.
        /// </summary>
        /// <param name="worksheetReference">The worksheet reference.</param>
        /// <param name="errors">Reference to a list of strings to hold error messages</param>
        /// <returns>True if the worksheet was toggled, or false if the worksheet doesn't meet the requirements for toggling finalisation state.</returns>
        bool ToggleFinaliseWorksheet(string worksheetReference, List<string> errors);

        /// <summary>
        /// Gets the transitional data.
        /// </summary>
        /// <param name="sequoiaQuery">The sequoia query.</param>
        /// <param name="errors">The errors.</param>
        IList<ITransitionalData> GetTransitionalData(ISequoiaQuery sequoiaQuery, List<string> errors);

        /// <summary>
        /// Saves the transitional data
        /// </summary>
        /// <param name="declarationUcr">The declaration UCR.</param>
        /// <param name="declarationUcrPart">The declaration UCR part.</param>
        /// <param name="transitionalData">The transitional data.</param>
        /// <param name="errors">The errors.</param>
        bool SaveTransitionalData(string declarationUcr, string declarationUcrPart, List<IWorksheetRowItem> transitionalData, List<string> errors );

        /// <summary>
        /// Gets the worksheet report data.
        /// </summary>
        /// <param name="worksheetReference">The worksheet reference.</param>
        IList<IWorksheetReportRow> GetWorksheetReportData(string worksheetReference);
    }
}
