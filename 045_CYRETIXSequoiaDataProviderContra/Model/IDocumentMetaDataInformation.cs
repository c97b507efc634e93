namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    public interface IDocumentMetaDataInformation
    {
        Guid DocumentId { get; set; }

        Guid Key { get; set; }

        string DocumentType { get; set; }

        string Name { get; set; }

        string MimeType { get; set; }

        string ContentType { get; set; }

        string OriginalFileName { get; set; }

        // track where the document has been added by user or by system
        bool UserDocument { get; set; }

        string CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }
    }
}
