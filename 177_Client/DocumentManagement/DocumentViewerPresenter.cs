/*
 * Shows a parent entity's documents in a view and lets the user open, email, add, import and
 * delete them through the document store service. DisplayDocuments must run first: it fixes the
 * parent id, the cached metadata list and a per-host temporary folder that the other methods read.
 * Add and import share one pipeline that reads the file into memory, validates it, and then either
 * updates a matching stored document or adds a new one. The view's display mode is loaded the
 * first time a host is seen and saved again in HostClosed, which also removes the temporary
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using System.IO;

namespace CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement
{
	public class DocumentViewerPresenter : IDocumentViewerPresenter
	{
		#region InnerClasses

		/// <summary>
		/// Private implementation of IDocumentMetaData, used only to build metadata for files the
		/// user adds that match no document already listed.
		/// </summary>
		private class DocumentMetaData : IDocumentMetaData
		{
		    public Guid Id { get; set; }
		    public ISequoiaEntity Parent { get; set; }
		    public Guid Key { get; set; }
		    public string LinkUri { get; set; }
		    public string DocumentType { get; set; }
		    public string Name { get; set; }
		    public string DisplayName { get; set; }
		    public string MimeType { get; set; }
		    public string ContentType { get; set; }
		    public string OriginalFileName { get; set; }
		    public bool UserDocument { get; set; }
		    public bool IsCds { get; set; }
		    public string CreatedBy { get; set; }
		    public DateTime CreatedOn { get; set; }
		}

	    #endregion

		/// <summary>
		/// One static logger for the class, obtained from the declaring type of the static
		/// initializer, so every instance logs under this class's type.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly IPdfDocumentFileManager m_PdfDocumentFileManager;	
		private readonly ISettingsService m_UserSettingService;
		private readonly IEmailProvider m_EmailProvider;
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly IDocumentPageView m_View;
		/// <summary>
		/// Set only once, on the first DisplayDocuments call with a non-empty host identifier, and
		/// used as part of the settings key for the view's display mode.
		/// </summary>
		private string m_HostIdentifier;
		/// <summary>
		/// The list last passed to DisplayDocuments; the add, import and validation paths look up
		/// existing documents by file name in this list, so they depend on DisplayDocuments having
		/// run.
		/// </summary>
		private IList<IDocumentMetaData> m_DocumentMetaData;
		private readonly IMessageBoxService m_MessageBoxService;
		private readonly IDocumentStoreServiceClient m_DocumentStoreServiceClient;
		private readonly IFileSystemFactory m_FileSystemFactory;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		/// <summary>
		/// Becomes the Key of every new document's metadata, tying added files to the parent
		/// currently displayed.
		/// </summary>
		private Guid m_ParentId;
		private string m_TemporaryDocumentPath;

		public ICommand OpenDocumentCommand { get; private set; }
		public ICommand SendToCommand { get; private set; }
		public ICommand AddDocument { get; private set; }
		public ICommand ImportDocument { get; private set; }
		public ICommand DeleteDocument { get; private set; }

		public object View
		{
			get
			{
				return m_View;
			}
		}

        /// <summary>
        /// Asks the factory for a client on every access, unlike m_DocumentStoreServiceClient,
        /// which is fetched once in the constructor and given the user's credential.
        /// </summary>
        private IDocumentStoreServiceClient DocumentStoreServiceClient
        {
            get { return m_ServiceClientFactory.GetServiceClient<IDocumentStoreServiceClient>(); }
        }

		public DocumentViewerPresenter(IPdfDocumentFileManager pdfDocumentFileManager, IDelegateCommandFactory commandFactory, ISettingsService userSettingService, IEmailProvider emailProvider, IServiceClientFactory serviceClientFactory, IDocumentPageView view, IMessageBoxService messageBoxService, IFileSystemFactory fileSystemFactory, IDomainEntitiesProvider domainEntitiesProvider, ICredentialService credentialService)
		{
			m_PdfDocumentFileManager = pdfDocumentFileManager;
			m_UserSettingService = userSettingService;
			m_EmailProvider = emailProvider;
			m_ServiceClientFactory = serviceClientFactory;
			m_View = view;
			m_MessageBoxService = messageBoxService;
			m_FileSystemFactory = fileSystemFactory;
			m_DomainEntitiesProvider = domainEntitiesProvider;

            // Downloads in AddDocumentToTempFolder and deletes go through this credentialed
            // client; supported-type lookups, adds and updates use the DocumentStoreServiceClient
            // property.
            m_DocumentStoreServiceClient = serviceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();
            m_DocumentStoreServiceClient.Credential = credentialService.GetCredential();

			// The commands are built before the view receives its presenter, so the view can bind
			// to them as soon as Presenter is set.
			CreateCommands(commandFactory);
			m_View.Presenter = this;
		}

		public void DisplayDocuments(IList<IDocumentMetaData> documentsMetaData, string hostIdentifier, Guid parentId)
		{
			// Runs on every call, so any files from a previous display of the same host and parent
			// are discarded.
			SetTemporaryDocumentPath(hostIdentifier, parentId);
			m_View.ClearDocuments();
			m_ParentId = parentId;

			// Only the first host identifier is kept; later calls with a different host still use
			// the first one for the settings key, although the temporary path is built from the
			// new argument.
			if (string.IsNullOrEmpty(m_HostIdentifier))
			{
				m_HostIdentifier = hostIdentifier;
				// The settings key is the view's full type name followed by the host identifier,
				// the same key HostClosed writes to.
				m_View.DisplayMode = m_UserSettingService.GetValue<DocumentDisplayMode>((m_View.GetType().FullName + m_HostIdentifier));
			}
			
			m_View.DisplayDocuments(documentsMetaData);
			m_DocumentMetaData = documentsMetaData;
		}

		private void SetTemporaryDocumentPath(string hostIdentifier, Guid parentId)
		{
			// The folder is LocalApplicationData\DocumentViewerPresenter\{host}_{parentId}, so
			// each host and parent pair has its own folder.
			m_TemporaryDocumentPath = PathWrapper.Combine(
				PathWrapper.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
					"DocumentViewerPresenter"),
				string.Format("{0}_{1}", hostIdentifier, parentId));

			var directoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(m_TemporaryDocumentPath);

			if (directoryWrapper.Exists)
			{
				directoryWrapper.Delete(true);
			}

			directoryWrapper.Create();
		}

		/// <summary>
		/// Downloads one document into the temporary folder under its original file name; any
		/// failure is logged and shown to the user but not rethrown, so the caller goes on with the
		/// next document.
		/// </summary>
		private void AddDocumentToTempFolder(IDocumentMetaData documentMetaData)
		{
			try
			{
				IDirectoryWrapper directoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(m_TemporaryDocumentPath);
				IEntityIdentifier entityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(documentMetaData);
				Logger.Debug(log => log.Message("Calling DocumentStoreService to GetDocument with document ID: [{0}]", documentMetaData.Id));
				Stream readStream = m_DocumentStoreServiceClient.GetDocument(entityIdentifier);
				var fileWrapper = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(directoryWrapper.FullName, documentMetaData.OriginalFileName));
			
				// A file left from an earlier download is removed first, so a shorter new copy
				// cannot keep leftover bytes at its end.
				if (fileWrapper.Exists)
				{
					fileWrapper.Delete();
				}
				using (var streamWriter = fileWrapper.OpenWrite())
				{
					readStream.CopyTo(streamWriter);
				}
			}
			catch (Exception ex)
			{
                Logger.Error(log => log.Message("An unexpected error occured whilst trying to write report from a stream to temp location").Exception(ex));
                m_MessageBoxService.Alert("Write Document", "Failed to write the requested document locally",
					 "An error occurred writing the requested document locally. If this problem persists, please contact the CYRETIX Helpdesk.");
			}
		}

		/// <summary>
		/// Downloads every listed document and returns the temporary paths of those whose files now
		/// exist; an empty or null list, or a missing folder, gives an empty list without any
		/// download.
		/// </summary>
		public IList<string> GetTemporaryDocumentPathList(IList<IDocumentMetaData> documentsMetaData)
		{
			if (documentsMetaData == null || !documentsMetaData.Any())
			{
				return new List<string>();
			}

			var directoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(m_TemporaryDocumentPath);

			if (!directoryWrapper.Exists)
			{
				return new List<string>();
			}

			foreach (var documentMetaData in documentsMetaData)
			{
                Logger.Debug(log => log.Message(string.Format("About to add documents to temp folder [{0}]", m_TemporaryDocumentPath)));

				// Errors are handled inside, so a failed download just leaves that name out of the
				// result.
				AddDocumentToTempFolder(documentMetaData);
			}

			var fileList = directoryWrapper.GetFiles("*.*");

			if (fileList == null || !fileList.Any())
			{
				return new List<string>();
			}

		    try
		    {
                Logger.Info(log => log.Message("About to list files from temp directory"));
                var fileListNames = fileList.Select(x => x.FileName).ToList();
                Logger.Info(log => log.Message("Determimining if any files in the current document meta data match files in the temp direcotry"));
                // Only files named in this list are returned, even if the folder holds others from
                // earlier calls. Intersect also removes duplicates: two entries both named a.pdf
                // give one path, and that file holds whichever copy was written last. If a.pdf and
                // b.pdf are listed and only a.pdf was written, the result is just the path to
                // a.pdf.
                var intersectingFileNames = fileListNames.Intersect(documentsMetaData.Select(x => x.OriginalFileName)).ToList();
                Logger.Info(log => log.Message("Selecting list of files to return"));
                return intersectingFileNames.Select(x => PathWrapper.Combine(m_TemporaryDocumentPath, x)).ToList();
		    }
            catch (NullReferenceException ex)
            {
                // A null reference here is logged as fatal and shown to the user, then rethrown so
                // the caller still sees the failure.
                Logger.Fatal(log => log
                    .Message("The following error occured and is currently pending investigation under Bug #20519. Attempting to get user feedback")
                    .Exception(ex));

                m_MessageBoxService.Alert("A Fatal Error Has Occurred", "Important: Ref #20519 is currently under investigation.", 
                    "Please contact the CYRETIX Helpdesk on 01632 960000 quoting the above reference. Your feedback on when this error occurred would be highly appreciated and allow us to diagnose the problem.", DialogIcon.Error);

                throw;
            }
		}

        public void OverrideButtonIcons(System.Drawing.Image addButtonImage, System.Drawing.Image openButtonImage,
															 System.Drawing.Image emailButtonImage, System.Drawing.Image deleteButtonImage)
        {
            m_View.OverrideButtonIcons(addButtonImage, openButtonImage, emailButtonImage, deleteButtonImage);
        }

		private void CreateCommands(IDelegateCommandFactory commandFactory)
		{
			this.OpenDocumentCommand = commandFactory.CreateDelegateCommand<object>(OpenDocumentCommandHandler);
			this.SendToCommand		 = commandFactory.CreateDelegateCommand<object>(SendToCommandHandler);
			this.AddDocument		 = commandFactory.CreateDelegateCommand<object>(AddDocumentCommandHandler);
			this.ImportDocument		 = commandFactory.CreateDelegateCommand<string>(ImportDocumentCommandHandler);
			this.DeleteDocument		 = commandFactory.CreateDelegateCommand<object>(DeleteDocumentCommandHandler);
		}

		/// <summary>
		/// Import runs the same steps as add, except that the file name is passed in with the
		/// command rather than asked for from the user.
		/// </summary>
		private void ImportDocumentCommandHandler(string fileName)
		{
			var fileWrapper = GetFileWrapper(fileName);

			// A null, empty or nonexistent file name ends the command silently, which also covers
			// the user cancelling the file prompt in the add path.
			if (fileWrapper == null || !fileWrapper.Exists)
			{
				return;
			}

			var fileStream = RetrieveFileFromDisk(fileWrapper);

			if (fileStream == null)
			{
				return;
			}
			
			if (!ValidateDocument(fileWrapper, fileStream))
			{
				return;
			}

			AddDocumentToDocumentStore(fileWrapper, fileStream);
		}

		private void AddDocumentCommandHandler(object obj)
		{
			var fileWrapper = GetFileWrapper(m_View.PromptUserForFileName());
			
			if (fileWrapper == null || !fileWrapper.Exists)
			{
				return;
			}

			var fileStream = RetrieveFileFromDisk(fileWrapper);

			if (fileStream == null)
			{
				return;
			}

			if (!ValidateDocument(fileWrapper, fileStream))
			{
				return;
			}

			AddDocumentToDocumentStore(fileWrapper, fileStream);
		}

		/// <summary>
		/// Returns null for a null or empty name, so callers test for null before checking Exists.
		/// </summary>
		private IFileWrapper GetFileWrapper(string fileName)
		{
			if (string.IsNullOrEmpty(fileName))
			{
				return null;
			}
			return m_FileSystemFactory.GetFileWrapper(fileName);
		}

		/// <summary>
		/// Copies the whole file into memory, so the file is closed again before validation and
		/// upload, and the returned stream is positioned at its start. An IOException, for example
		/// from a locked file, is shown to the user and gives null; other exceptions propagate.
		/// </summary>
		private Stream RetrieveFileFromDisk(IFileWrapper fileWrapper)
		{
			var memoryStream = new MemoryStream();

			try
			{
				using (var fileStream = fileWrapper.OpenRead())
				{
					fileStream.Position = 0;
					fileStream.CopyTo(memoryStream);
				}
			}
			catch (IOException)
			{
				m_MessageBoxService.Alert(Resources.DocumentViewerPresenterRetrieveFileCaption,
					Resources.DocumentViewerPresenterRetrieveFileMessage,
					Resources.DocumentViewerPresenterRetrieveFileExplanation);

				return null;
			}

			memoryStream.Position = 0;
			return memoryStream;
		}

		/// <summary>
		/// Checks run in order and stop at the first failure, each failing check showing its own
		/// message: the file must not replace a system document, its type must be supported, and a
		/// large file needs confirmation.
		/// </summary>
		private bool ValidateDocument(IFileWrapper fileWrapper, Stream fileStream)
		{
			if (!IsUserReport(fileWrapper))
			{
				return false;
			}

			if (!IsSupportedFileType(fileWrapper))
			{
				return false;
			}

			// GetFileSize returns whole megabytes, rounded down, so 9,999,999 bytes gives 9 and is
			// added without a prompt, while 10,000,000 bytes gives 10 and asks the user first.
			return (GetFileSize(fileStream) < 10 || ConfirmAddLargeFile());
		}

		private bool IsUserReport(IFileWrapper fileWrapper)
		{
			// The name match ignores case, so Report.PDF matches a stored report.pdf.
			var documentMetaData = m_DocumentMetaData.FirstOrDefault(x => x.OriginalFileName.Equals(fileWrapper.FileName, StringComparison.InvariantCultureIgnoreCase));

            // A name with no match is a new document, and a match that is a user document will be
            // offered for overwrite later; only a match that is not a user document is refused.
            if (documentMetaData == null || documentMetaData.UserDocument)
			{
				return true;
			}

			m_MessageBoxService.Alert(Resources.DocumentViewerPresenterUserDocumentCaption, 
									  string.Format(Resources.DocumentViewerPresenterUserDocumentMessage, fileWrapper.FileName),
									  Resources.DocumentViewerPresenterUserDocumentExplanation);
			return false;
		}

		private bool IsSupportedFileType(IFileWrapper fileWrapper)
		{
			// Fetched from the service on every validation.
			var supportedFileTypes = DocumentStoreServiceClient.GetSupportedFileTypes();
			var fileExtension = PathWrapper.GetExtension(fileWrapper.FullName);

			// The extension includes its leading dot, which Substring drops before the
			// case-insensitive comparison: ".PDF" becomes "PDF" and matches a supported type
			// "pdf". A file with no extension is refused here, which CreateNewDocumentMetaData
			// relies on.
			if (string.IsNullOrEmpty(fileExtension) || !supportedFileTypes.Any(x => x.Equals(fileExtension.Substring(1, fileExtension.Length - 1), StringComparison.InvariantCultureIgnoreCase)))
			{
				m_MessageBoxService.Alert(Resources.DocumentViewerPresenterUserDocumentCaption, 
										  string.Format(Resources.DocumentViewerPresenterUnsupportedFileTypeMessage, fileExtension), 
										  Resources.DocumentViewerPresenterUnsupportedFileTypeExplanation);

				return false;
			}

			return true;
		}

		private long GetFileSize(Stream fileStream)
		{
			return fileStream.Length / 1000000;
		}

		private bool ConfirmAddLargeFile()
		{
			var config = new CustomDialogConfig
			{
				Buttons = new[] { new CustomDialogButton(0, "Add File"), new CustomDialogButton(1, "Cancel") },
				WindowTitle = Resources.DocumentViewerPresenterLargeFileWindowTitle,
				MainIcon = DialogIcon.Warning,
				MainInstruction = Resources.DocumentViewerPresenterLargeFileQuestion,
				MessageText = Resources.DocumentViewerPresenterLargeFileMessage
			};

			// Button id 0 is "Add File", so any other result, including id 1 for Cancel, refuses
			// the file.
			return m_MessageBoxService.PromptCustom(config) == 0;
		}

		private void AddDocumentToDocumentStore(IFileWrapper fileWrapper, Stream fileStream)
		{
			// This lookup compares names exactly and with case, unlike the search in IsUserReport.
			IDocumentMetaData documentMetaData = m_DocumentMetaData.Where(x => x.OriginalFileName == fileWrapper.FileName).FirstOrDefault();
			if (documentMetaData != null)
			{
                // When the user declines, nothing is stored, and the method returns without adding
                // a new document either.
                if (ConfirmOverwrite(documentMetaData))
				{
					DocumentStoreServiceClient.UpdateDocument(fileStream, documentMetaData, false);
				}
				return;
			}

			documentMetaData = CreateNewDocumentMetaData(fileWrapper);
			DocumentStoreServiceClient.AddDocument(fileStream, documentMetaData, false);
		}

		private bool ConfirmOverwrite(IDocumentMetaData documentMetaData)
		{
			var config = new CustomDialogConfig
			{
				Buttons = new[] { new CustomDialogButton(0, "Overwrite File"), new CustomDialogButton(1, "Cancel") },
				WindowTitle = Resources.DocumentViewerPresenterOverwriteFileWindowCaption,
				MainIcon = DialogIcon.Warning,
				MainInstruction = Resources.DocumentViewerPresenterOverwriteFileQuestion,
				MessageText = string.Format(Resources.DocumentViewerPresenterOverwriteFileMessage, documentMetaData.OriginalFileName)
			};

			return m_MessageBoxService.PromptCustom(config) == 0;
		}

		/// <summary>
		/// For C:\x\Report.pdf the extension is ".pdf", its dot is removed at index 0 to give
		/// "pdf", so the MIME type is "application/pdf", while DocumentType keeps ".pdf" with its
		/// dot. The name is "Report", cut to its first 80 characters if longer.
		/// </summary>
		private IDocumentMetaData CreateNewDocumentMetaData(IFileWrapper fileWrapper)
		{
			var extension = PathWrapper.GetExtension(fileWrapper.FullName);
			var separatorIndex = extension.IndexOf(".", StringComparison.InvariantCultureIgnoreCase);
			var documentType = extension.Remove(separatorIndex, 1);
			var mimeType = "application/" + documentType;
			var fileName = PathWrapper.GetFileNameWithoutExtension(fileWrapper.FileName);

			return new DocumentMetaData
			       {
			           OriginalFileName = fileWrapper.FileName,
			           ContentType = "raw",
			           DocumentType = extension,
			           MimeType = mimeType,
			           UserDocument = true,
			           Name = fileName.Length > 80 ? fileName.Substring(0, 80) : fileName,
			           Key = m_ParentId
			       };
		}

		private void DeleteDocumentCommandHandler(object obj)
		{
			// Reads the selection once into a list so the checks and deletes below all use the
			// same documents.
			var selectedDocuments = m_View.GetSelectedDocuments().ToList();

			if (selectedDocuments[0] == null)
			{
				return;
			}

			var nonUserDocuments = DetermineNonUserDocuments(selectedDocuments);

			// If any selected document is not a user document, nothing is deleted and the warning
			// lists the names of all such documents.
			if (nonUserDocuments.Count != 0)
			{
				DisplayNonUserReportWarning(nonUserDocuments);
				return;
			}

			if (!ConfirmDelete())
			{
				return;
			}

			foreach (var selectedDocument in selectedDocuments)
			{
				// Each delete is addressed by an identifier built from the document's Id alone.
				var documentMetaDataIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IDocumentMetaData>(selectedDocument.Id);
                m_DocumentStoreServiceClient.DeleteDocument(documentMetaDataIdentifier, false, false);
			}
		}

		private IList<IDocumentMetaData> DetermineNonUserDocuments(List<IDocumentMetaData> selectedDocuments)
		{
			IList<IDocumentMetaData> nonUserDocuments = new List<IDocumentMetaData>();
			foreach (var document in selectedDocuments)
			{
				if (!document.UserDocument)
				{
					nonUserDocuments.Add(document);
				}
			}
			return nonUserDocuments;
		}

		private void DisplayNonUserReportWarning(IList<IDocumentMetaData> selectedDocuments)
		{
			var fileList = DisplayNonUserDocumentFileNames(selectedDocuments);
			var finalString = string.Join(", ", fileList.ToArray());
			m_MessageBoxService.Alert(Resources.DocumentViewerPresenterDeleteFileCaption, 
									  Resources.DocumentViewerPresenterDeleteFileMessage, 
									  string.Format(Resources.DocumentViewerPresenterDeleteFileExplanation, finalString));
		}

		private bool ConfirmDelete()
		{
			// Both sides are cast to int, so the prompt's result is compared with the Delete value
			// by number.
			return ((int)m_MessageBoxService.PromptDelete("file(s)") == (int)PromptDeleteResult.Delete);
		}

		private List<string> DisplayNonUserDocumentFileNames(IList<IDocumentMetaData> selectedDocuments)
		{
			var returnList = new List<string>();

			foreach (var document in selectedDocuments)
			{
				returnList.Add(document.OriginalFileName);
			}

			return returnList;
		}

		private void OpenDocumentCommandHandler(object obj)
		{
			IEnumerable<IDocumentMetaData> selectedDocuments = m_View.GetSelectedDocuments();

			if (selectedDocuments == null)
			{
				return;
			}

			foreach (IDocumentMetaData selectedDocument in selectedDocuments)
			{
				if (selectedDocument != null)
				{
					// Each non-null selection is opened as a preview; null entries are skipped.
					m_PdfDocumentFileManager.OpenDocumentFromMetaData(selectedDocument, PrintAction.Preview);
				}
			}
		}

		private void SendToCommandHandler(object obj)
		{
			IEnumerable<IDocumentMetaData> selectedDocuments = m_View.GetSelectedDocuments();

			if (selectedDocuments == null)
			{
				return;
			}

			// A PDF file is created for each non-null selected document, giving one file name per
			// document.
			List<string> filenames = selectedDocuments.Where(selectedDocument => selectedDocument != null).Select(
									 selectedDocument => m_PdfDocumentFileManager.CreatePdfFile(selectedDocument)).ToList();

			// If no file was made, or any creation returned null, no email is started, so the user
			// never gets an email with only some of the files attached.
			if (!filenames.Any() || filenames.Any(x => x == null))
			{
				return;
			}

			// The email provider may be null, in which case the PDF files are created but no email
			// is sent.
			if (m_EmailProvider != null)
			{
				m_EmailProvider.CreateEmailWithAttachments(filenames);
			}
		}

		public void HostClosed()
		{
			// Saved only after a host identifier was recorded, under the key DisplayDocuments read
			// from.
			if (m_UserSettingService != null && m_View != null && !string.IsNullOrEmpty(m_HostIdentifier))
			{
				 m_UserSettingService.SetValue((m_View.GetType().FullName + m_HostIdentifier), m_View.DisplayMode);
			}

			if (!string.IsNullOrEmpty(m_TemporaryDocumentPath))
			{
			    // A failure to delete the folder is only logged as a warning, so closing the host
			    // is not stopped by files still in use.
			    try
			    {
			        Logger.Debug(x => x.Message(string.Format("About to delete temp folder [{0}]", m_TemporaryDocumentPath)));
			        var directoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(m_TemporaryDocumentPath);
			        if (directoryWrapper.Exists)
			        {
			            directoryWrapper.Delete(true);
			        }
			    }
			    catch (Exception ex)
			    {
			        Logger.Warn(x=>x.Message(string.Format("The following unexpected error occurred when trying to delete temp directory [{0}]: ", m_TemporaryDocumentPath)).Exception(ex));
			    }
			}
		}
	}
}
