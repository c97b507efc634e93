/*
 * Report document link entity that creates a link together with a new ReportDocument and its
 * content entity. It then fills the document's columns from a byte array and can attach a
 * thumbnail. Create should run first, because the byte-array setter writes through the content
 * entity it makes, and both setters throw unless the link row is still in Added state.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using FensaFen.Persistence;
namespace CYRETIX.Sequoia.BusinessObjectModel {

  [Serializable]
  public sealed class ReportDocumentLink : ReportDocumentLinkDataRow {
    private const string PdfMimeType = "application/pdf";
    private const string RawContentType = "raw";

	/// <summary>
	/// Default ctor that allows object creation to be customized.
    /// Do not call constructor directly, use one of static Create methods instead
	/// </summary>
    private ReportDocumentLink()
        : this(null) {
    }

	/// <summary>
	/// Constructor called when loading an object from database.
	/// </summary>
	/// <param name="pRowBuilder"></param>
    public ReportDocumentLink(System.Data.DataRowBuilder pRowBuilder)
        : base(pRowBuilder) {

	}

    public ReportDocument Document { get { return ReportDocument; } }

    /// <summary>
    /// Creates the link, the document and the content in that order through one manager; the
    /// content is tied in only by its ReportDocument property and is not returned.
    /// </summary>
    public static ReportDocumentLink Create(PersistenceManager manager, Guid key, string linkUri) {
      var result = Create<ReportDocumentLink>(manager);
      var document = Create<ReportDocument>(manager);
      result.ReportDocument = document;
      var content = Create<ReportDocumentContent>(manager);
      content.ReportDocument = document;
      result.Key = key;
      result.LinkUri = linkUri;
      return result;
    }

    public void SetDocumentFromByteArray(byte[] document, string name, string fileExtension, string createdBy) {
      // Only rows still in Added state can take content, so a link that is loaded or already
      // accepted throws InvalidOperationException.
      if (RowState != System.Data.DataRowState.Added) {
        throw new InvalidOperationException(Resources.RepoertDocumentCanNotUpdateRecord);
      }
      ReportDocument.ReportDocumentContent.Content = document;
      ReportDocument.Name = name;
      ReportDocument.ContentType = RawContentType;
      ReportDocument.DocumentType = fileExtension;   
      // MimeType is always the PDF constant whatever fileExtension holds; fileExtension itself
      // goes to DocumentType.
      ReportDocument.MimeType = PdfMimeType;
      ReportDocument.CreatedOn = DateTime.Now;
      ReportDocument.CreatedBy = createdBy;
    }

    public void SetDocumentFromByteArray(byte[] document, string name, string fileExtension) {
      // Same as the four-argument overload with string.Empty as createdBy.
      SetDocumentFromByteArray(document, name, fileExtension, string.Empty);
    }

    public void SetThumbnailFromByteArray(byte[] thumbnail) {
      if (RowState != System.Data.DataRowState.Added) {
        throw new InvalidOperationException(Resources.RepoertDocumentCanNotUpdateRecord);
      }
      // A thumbnail is created and attached only when none exists, so a second call overwrites
      // ThumbNail on the same entity instead of adding another.
      if (BusinessObjectFunctions.IsBusinessObjectNull(ReportDocument.ReportDocumentThumbnail)) {
        var entity = Create<ReportDocumentThumbnail>(PersistenceManager);
        entity.ReportDocument = ReportDocument;
      }
      ReportDocument.ReportDocumentThumbnail.ThumbNail = thumbnail;
    }

  }
}
