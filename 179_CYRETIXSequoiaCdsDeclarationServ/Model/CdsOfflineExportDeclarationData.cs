/*
 * Holds an offline export declaration row as settable properties, which
 * CdsOfflineExportDeclarationDataExtensions fills from the domain entity and reads back.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    public class CdsOfflineExportDeclarationData : ICdsOfflineExportDeclarationData
    {
        #region Implementation of ICdsOfflineExportDeclarationData

        public Guid CdsOfflineExportDeclarationId { get; set; }

        public string UniqueConsignmentReference { get; set; }

        public string MovementReferenceNumber { get; set; }

        public Guid DeclarationStatusId { get; set; }

        public int RowVersion { get; set; }

        public string StatusOfEntry { get; set; }

        public string ImportClearanceStatus { get; set; }

        public DateTime? CreatedOn { get; set; }

        public DateTime? ModifiedOn { get; set; }

        #endregion
    }
}
