/*
 * Describes one document uploaded against a declaration as a serializable record with no logic. It
 * holds the upload key, declaration key, an optional document key, file names and type, an integer
 * status and an optional status date.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [Serializable]
    internal class CdsDocumentMetaDataData : ICdsDocumentMetaDataData
    {
        public Guid CdsDocumentUploadId { get; set; }
        public Guid DeclarationId { get; set; }
        public Guid? DocumentId { get; set; }
        public string Filename { get; set; }
        public string FileType { get; set; }
        public int Status { get; set; }
        public DateTime? StatusDate { get; set; }
        public string UploadReference { get; set; }
        public bool IsUserDocument { get; set; }
        public string UploadFilename { get; set; }
    }
}
