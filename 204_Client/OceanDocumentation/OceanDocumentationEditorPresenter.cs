/*
 * Edits one ocean document that belongs to a parent entity. Open records the parent and the
 * document type, then starts a background fetch. AfterFetchDataAsync takes the result, reshapes
 * its text blocks, picks the report options and wraps the document in the view object that the
 * view reads. The save, delete, print and generate commands all call the transportation service
 * client. Print and generate save first through DoSave and close the view once that save succeeds.
 * HostClosing asks whether to save unsaved edits unless a delete is under way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Transportation.OceanDocumentation
{
	public class OceanDocumentationEditorPresenter : IOceanDocumentationEditorPresenter, IBaseAsynchronousDataViewPresenter
	{
		#region Static Fields

		/// <summary>
		/// The logger is keyed on the declaring type, which is found by reflection from the static
		/// initializer.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		#endregion

		#region Fields

		private readonly IDelegateCommandFactory m_DelegateCommandFactory;
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		/// <summary>
		/// Set by Open. Read by the fetch and by the delete, print and generate calls.
		/// </summary>
		private IEntityIdentifier m_ParentEntityIdentifier;
		/// <summary>
		/// Also set by Open. Chooses which service fetch runs and which report options the view
		/// shows.
		/// </summary>
		private OceanDocumentType m_OceanDocumentType;
		/// <summary>
		/// Filled from the fetch result and changed in place by SanitiseTextBlocks before it is
		/// wrapped.
		/// </summary>
		private IOceanDocument m_OceanDocument;
		/// <summary>
		/// Created in the constructor and set to null by HostClosed. AfterFetchDataAsync treats
		/// null as a sign that the host has gone.
		/// </summary>
		private OceanDocumentationEditorViewObject m_ViewObject;
		private readonly IMessageBoxService m_MessageBoxService;
		/// <summary>
		/// Set only by the delete handler, just before it asks for the view to close, so that
		/// HostClosing skips the save prompt.
		/// </summary>
		private bool m_Deleting;
		private readonly IEventAggregator m_EventAggregator;
		private readonly IValidationDialogService m_ValidationDialogService;
		private readonly Infrastructure.Formatters.IDimensionsFormatter m_DimensionsFormatter;

		#endregion

		#region Properties

		public IOceanDocumentationEditorView View { get; private set; }

		public ICommand RetryCommand { get; set; }
		public ICommand SaveCommand { get; private set; }
		public ICommand PrintHouseBillOfLadingCommand { get; private set; }
		public ICommand PrintBillOfLadingInstructionsCommand { get; private set; }
		public ICommand PrintStandardShippingNoteCommand { get; private set; }
		public ICommand GenerateHouseBillOfLadingCommand { get; private set; }
		public ICommand GenerateBillOfLadingInstructionsCommand { get; private set; }
		public ICommand GenerateStandardShippingNoteCommand { get; private set; }
		public ICommand DeleteCommand { get; private set; }

		private ITransportationServiceClient TransportationServiceClient
		{
			// Resolved from the factory on every access rather than held in a field.
			get { return m_ServiceClientFactory.GetServiceClient<ITransportationServiceClient>(); }
		}

		#endregion

		#region Constructor

		public OceanDocumentationEditorPresenter(IOceanDocumentationEditorView view,
			IDelegateCommandFactory delegateCommandFactory,
			IMessageBoxService messageBoxService,
			IServiceClientFactory serviceClientFactory,
			IDomainEntitiesProvider domainEntitiesProvider,
			IValidationDialogService validationDialogService,
			IEventAggregator eventAggregator,
			Infrastructure.Formatters.IDimensionsFormatter dimensionsFormatter)
		{
			View = view;
			m_DelegateCommandFactory = delegateCommandFactory;
			m_MessageBoxService = messageBoxService;
			m_ServiceClientFactory = serviceClientFactory;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_ValidationDialogService = validationDialogService;
			m_EventAggregator = eventAggregator;
			m_DimensionsFormatter = dimensionsFormatter;

			// Created before CreateCommands and SetupPresenter, so the ViewObject property is not
			// null when the view is first given the presenter.
			m_ViewObject = new OceanDocumentationEditorViewObject(domainEntitiesProvider);

			CreateCommands();
			// Runs last, once every command property has been assigned, so the view can bind to
			// them during setup.
			View.SetupPresenter(this);
		}

		#endregion

		/// <summary>
		/// Must be called before any command that uses the parent identifier or the document type.
		/// The load goes through the same handler as RetryCommand, so a first load and a retry
		/// behave the same.
		/// </summary>
		public void Open(IEntityIdentifier parent, OceanDocumentType documentType)
		{
			m_ParentEntityIdentifier = parent;
			m_OceanDocumentType = documentType;

			RetryCommandHandler(null);
		}

		public void HostClosed()
		{
			m_ViewObject = null;
		}

		public object ViewObject
		{
			get { return m_ViewObject; }
		}

		private void CreateCommands()
		{
			RetryCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
			PrintStandardShippingNoteCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(PrintStandardShippingNoteCommandHandler);
			PrintBillOfLadingInstructionsCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(PrintBillOfLadingInstructionsCommandHandler);
			PrintHouseBillOfLadingCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(PrintHouseBillOfLadingCommandHandler);
			GenerateStandardShippingNoteCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(GenerateStandardShippingNoteCommandHandler);
			GenerateBillOfLadingInstructionsCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(GenerateBillOfLadingInstructionsCommandHandler);
			GenerateHouseBillOfLadingCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(GenerateHouseBillOfLadingCommandHandler);
			DeleteCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
			SaveCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
			// This is the only command typed on string. The handler ignores its argument and
			// builds the text itself.
			AddDimensionsToShippingMarksCommand = m_DelegateCommandFactory.CreateDelegateCommand<string>(AddDimensionsToShippingMarksCommandHandler);
		}



		/// <summary>
		/// Adds a ICommand to save the text of the Dimensions formatted text as a line in the shipping marks.
		/// </summary>
		public ICommand AddDimensionsToShippingMarksCommand { get; set; }

		/// <summary>
		/// Adds a ICommand to save the text of the Dimensions formatted text as a line in the shipping dimensions control on the datasheet.
		/// </summary>
		public ICommand SetDimensionsOnShippingInformation { get; set; }

		/// Sets text
		private void AddDimensionsToShippingMarksCommandHandler(string dimensionText)
		{
			// The text comes from the dimensions formatter for the wrapped entity's parent. A null
			// or empty result leaves the view as it is.
			var fromattedDimensionsText = GetFormattedDimensionsText();
			if (string.IsNullOrEmpty(fromattedDimensionsText))
				return;
			View.SetDimensionsOnShippingInformation(fromattedDimensionsText);
		}

		private string GetFormattedDimensionsText()
		{
			// Needs a completed fetch, because WrappedEntity must be set. The parent is cast to
			// the Events IEntityIdentifier, so any other parent type throws InvalidCastException.
			return m_DimensionsFormatter.GetFormattedDimensionText((CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier)m_ViewObject.WrappedEntity.Parent);
		}

		#region View Management

		private void RetryCommandHandler(object obj)
		{
			// The busy flag is cleared only in AfterFetchDataAsync, on both the error path and the
			// success path.
			View.IsBusy = true;

			//Retrieve our data on a new background thread
			var backgroudWorkerProvider = new WrappedBackgroundWorkerProvider();
			// FetchDataAsync is passed as the work callback and AfterFetchDataAsync as the
			// completion callback, which matches their DoWorkEventArgs and
			// RunWorkerCompletedEventArgs signatures.
			var backgroundWorker = backgroudWorkerProvider.GetBackgroundWorker(FetchDataAsync, AfterFetchDataAsync);
			backgroundWorker.RunWorkerAsync();
		}

		private void AfterFetchDataAsync(object sender, RunWorkerCompletedEventArgs args)
		{
			// The host closed before the fetch finished, so the result is dropped and the view is
			// left alone.
			if (m_ViewObject == null)
				return;

			// Any exception from FetchDataAsync arrives here as args.Error, including the
			// ArgumentOutOfRangeException for an unknown type. The view switches to its error
			// state, and RetryCommand runs the whole fetch again.
			if (args.Error != null)
			{
				View.ActivityName = Properties.Resources.OceanDocumentEditorErrorActivityName;
				View.ErrorMessage = Properties.Resources.OceanDocumentEditorErrorMessage;
				View.ErrorCode = "790009";
				View.IsBusy = false;
				View.IsError = true;

				// Logs the parent id together with the exception.
				Logger.Error(x => x.Message("Failed to retrieve Ocean Document related to [{0}]", this.m_ParentEntityIdentifier.Id).Exception(args.Error));
				return;
			}

			// All is okay at the data side, Lets grab the return value and feed it into the viewobject...
			m_OceanDocument = (IOceanDocument)args.Result;

			// Runs before WrapEntity, so the view object only ever sees the trimmed, upper-cased
			// text.
			SanitiseTextBlocks();
			EnableReportOptions();

			m_ViewObject.WrapEntity(m_OceanDocument);

			View.IsBusy = false;
		}

		private void EnableReportOptions()
		{
			OceanDocumentReportOptions reportOptions;

			// Both shipment types map to their own options. Any other value, Consolidation
			// included, gets the consolidation options.
			switch (m_OceanDocumentType)
			{
				case OceanDocumentType.ShipmentHouse:
					reportOptions = OceanDocumentReportOptions.HouseShipment;
					break;
				case OceanDocumentType.ShipmentMaster:
					reportOptions = OceanDocumentReportOptions.MasterShipment;
					break;
				default:
					reportOptions = OceanDocumentReportOptions.Consolidation;
					break;
			}

			View.ToggleReportOptions(reportOptions);
		}

		#endregion

		/*
		 * This method is a temporary workaround for BSSCPPSEQ-12363. What we are currently doing here is
		 * artificially enforcing a max line length and the number of lines of text allowed within the 
		 * parent control
		 */
		private void SanitiseTextBlocks()
		{
			// Total characters allowed per line (note, This value needs to be updated if we ever change the text formatting within the parent forms!)
			// Adjust lines (rows) too.
			m_OceanDocument.ShipperNameAndAddress = SanitiseTextBlock(m_OceanDocument.ShipperNameAndAddress, 40, 5);
			// Each call takes its own width and line limit, given as characters per line and then
			// maximum lines. For example, shipping information allows 88 characters on each of 23
			// lines.
			m_OceanDocument.ConsigneeNameAndAddress = SanitiseTextBlock(m_OceanDocument.ConsigneeNameAndAddress, 40, 5);
			m_OceanDocument.NotifyPartyNameAndAddress = SanitiseTextBlock(m_OceanDocument.NotifyPartyNameAndAddress, 40, 5);
			m_OceanDocument.ShippingInformation = SanitiseTextBlock(m_OceanDocument.ShippingInformation, 88, 23);
			m_OceanDocument.DeliveryInstructions = SanitiseTextBlock(m_OceanDocument.DeliveryInstructions, 55, 5);
			m_OceanDocument.ForwardersNameAndAddress = SanitiseTextBlock(m_OceanDocument.ForwardersNameAndAddress, 40, 4);
			m_OceanDocument.TransportDetails = SanitiseTextBlock(m_OceanDocument.TransportDetails, 40, 3);
			m_OceanDocument.SealNumbers = SanitiseTextBlock(m_OceanDocument.SealNumbers, 16, 2);
		}

		/// <summary>
		/// Returns null or empty input unchanged. Otherwise it upper-cases the text, splits it only
		/// on CRLF, cuts each line into pieces no longer than maxLineLength, and keeps the first
		/// maxLines lines it produces. For example, "abc\r\n\r\ndefghij" with width 4 and 3 lines
		/// gives ABC, an empty line, DEFG and HIJ. The fourth line, HIJ, is dropped, so the result
		/// is "ABC", a blank line, then "DEFG".
		/// </summary>
		private static string SanitiseTextBlock(string input, int maxLineLength, int maxLines)
		{
			if (string.IsNullOrEmpty(input))
				return input;

			var sb = new StringBuilder();
			var totalSentLines = 0;

			// A bare LF is not a separator here. It stays inside its line and counts toward that
			// line's chunk length.
			foreach (var line in input.ToUpper().Split(new[] { "\r\n" }, StringSplitOptions.None))
			{
				// A blank line uses up one line of the quota and is written as an empty line, so
				// paragraph gaps survive inside the limit.
				if (string.IsNullOrEmpty(line))
				{
					totalSentLines++;

					if (totalSentLines > maxLines)
						continue; // Once we exceed the quota, we do not write lines, just continue to count.

					sb.AppendLine();
					continue;
				}

				foreach (var subLine in SplitIntoChunks(line, maxLineLength))
				{
					totalSentLines++;

					if (totalSentLines > maxLines)
						continue; // Once we exceed the quota, we do not write lines, just continue to count.

					sb.AppendLine(subLine);
				}
			}

			// Removes the newline left by the last AppendLine, along with any blank lines that
			// were kept at the end.
			return sb.ToString().TrimEnd('\r', '\n');
		}

		/// <summary>
		/// Cuts the text into consecutive pieces of chunkSize characters, with a shorter last
		/// piece. For example, length 10 and size 4 gives pieces of 4, 4 and 2. Empty text gives no
		/// pieces. chunkSize must be positive, because zero never advances the offset.
		/// </summary>
		private static IList<string> SplitIntoChunks(string text, int chunkSize)
		{
			var chunks = new List<string>();

			for (var offset = 0; offset < text.Length; offset += chunkSize)
			{
				var size = Math.Min(chunkSize, text.Length - offset);
				chunks.Add(text.Substring(offset, size));
			}

			return chunks;
		}

		private void FetchDataAsync(object sender, DoWorkEventArgs args)
		{
			// Runs as the worker's job and reads the fields that Open set. The returned document
			// travels in args.Result and is cast back in AfterFetchDataAsync.
			switch (m_OceanDocumentType)
			{
				case OceanDocumentType.ShipmentHouse:
					args.Result = TransportationServiceClient.GetShipmentHouseOceanDocument(m_ParentEntityIdentifier);
					break;
				case OceanDocumentType.ShipmentMaster:
					args.Result = TransportationServiceClient.GetShipmentMasterOceanDocument(m_ParentEntityIdentifier);
					break;
				case OceanDocumentType.Consolidation:
					args.Result = TransportationServiceClient.GetConsolidationOceanDocument(m_ParentEntityIdentifier);
					break;
				default: throw new ArgumentOutOfRangeException();
			}
		}

		private void DeleteCommandHandler(object obj)
		{
			// If the user declines, nothing changes and the editor stays open.
			if (m_MessageBoxService.PromptDelete("this Ocean Document") == PromptDeleteResult.No)
				return;

			// An empty Id skips the server delete call. The flag is still set and the view still
			// closes.
			if (m_ViewObject.WrappedEntity.Id != Guid.Empty)
			{
				var entityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.WrappedEntity);
				TransportationServiceClient.DeleteOceanDocument(entityIdentifier, m_ParentEntityIdentifier);
			}

			// Set before the close event is published, so that HostClosing returns without
			// prompting.
			m_Deleting = true;

			m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
		}

		#region Report

		private void PrintHouseBillOfLadingCommandHandler(object obj)
		{
			// The six print and generate handlers follow one pattern. If validation or the save
			// fails, they stop and leave the editor open. If the save succeeds, they call the
			// service, show a confirmation and close the view in finally. The view therefore
			// closes even when the service call throws, and the exception still propagates.
			if (!DoSave())
				return;

			try
			{
				TransportationServiceClient.PrintHouseBillOfLading(m_ParentEntityIdentifier, m_OceanDocumentType);
				m_MessageBoxService.Alert(Properties.Resources.HouseBillOfLading,
										  Properties.Resources.HouseBillOfLadingPrintedConfirmationMessage);
			}
			finally
			{
				m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
			}
		}

		private void GenerateHouseBillOfLadingCommandHandler(object obj)
		{
			if (!DoSave())
				return;

			try
			{
				// The generate variants differ from the print ones only in the service call and in
				// the PDF confirmation text.
				TransportationServiceClient.GenerateHouseBillOfLading(m_ParentEntityIdentifier, m_OceanDocumentType);
				m_MessageBoxService.Alert(Properties.Resources.HouseBillOfLading,
										  Properties.Resources.HouseBillOfLadingPdfGeneratedConfirmationMessage);
			}
			finally
			{
				m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
			}
		}

		private void PrintBillOfLadingInstructionsCommandHandler(object obj)
		{
			if (!DoSave())
				return;

			try
			{
				TransportationServiceClient.PrintBillOfLadingInstructions(m_ParentEntityIdentifier, m_OceanDocumentType);
				m_MessageBoxService.Alert(Properties.Resources.BillOfLadingInstructions,
										  Properties.Resources.BillOfLadingInstructionsPrintConfirmationMessage);
			}
			finally
			{
				m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
			}
		}

		private void GenerateBillOfLadingInstructionsCommandHandler(object obj)
		{
			if (!DoSave())
				return;

			try
			{
				TransportationServiceClient.GenerateBillOfLadingInstructions(m_ParentEntityIdentifier, m_OceanDocumentType);
				m_MessageBoxService.Alert(Properties.Resources.BillOfLadingInstructions,
										  Properties.Resources.BillOfLadingInstructionsPdfGeneratedConfirmationMessage);
			}
			finally
			{
				m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
			}
		}

		private void PrintStandardShippingNoteCommandHandler(object obj)
		{
			if (!DoSave())
				return;

			try
			{
				TransportationServiceClient.PrintStandardShippingNote(m_ParentEntityIdentifier, m_OceanDocumentType);
				m_MessageBoxService.Alert(Properties.Resources.StandardShippingNote,
										  Properties.Resources.StandardShippingNotePrintedConfirmationMessage);
			}
			finally
			{
				m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
			}
		}

		private void GenerateStandardShippingNoteCommandHandler(object obj)
		{
			if (!DoSave())
				return;

			try
			{
				TransportationServiceClient.GenerateStandardShippingNote(m_ParentEntityIdentifier, m_OceanDocumentType);
				m_MessageBoxService.Alert(Properties.Resources.StandardShippingNote,
										  Properties.Resources.StandardShippingNotePdfGeneratedConfirmationMessage);
			}
			finally
			{
				m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
			}
		}

		#endregion

		#region Manage Saving and Closing

		private void SaveCommandHandler(object obj)
		{
			// The view closes only on success. A failed save has already shown its own message and
			// keeps the editor open.
			if (DoSave())
				m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
		}

		/// <summary>
		/// Checks run in order: the view's own validation, then commit validation of the view
		/// object, then the server save. The first failure returns false. IsDirty is cleared only
		/// after a successful save.
		/// </summary>
		private bool DoSave()
		{
			if (!View.Validate())
				return false;

			if (!ValidateOceanDocument())
				return false;

			try
			{
				this.TransportationServiceClient.SaveOceanDocument(m_ViewObject.WrappedEntity);
				m_ViewObject.IsDirty = false;
			}
			catch (Exception ex)
			{
				// A save failure is logged and shown to the user, then turned into false rather
				// than rethrown.
				Logger.Error(x => x.Message("An unexpected exception occured when attempting to save an ocean document.").Exception(ex));
				m_MessageBoxService.Alert(Properties.Resources.OceanDocumentationPresenterSaveCaption, Properties.Resources.OceanDocumentPresenterSaveInstruction, Properties.Resources.OceanDocumentPresenterSaveDescription, DialogIcon.Error);
				return false;
			}

			return true;
		}

		private bool ValidateOceanDocument()
		{
			// Asks for commit validation up to the Error level.
			var context = new ValidationContext
			{
				ValidationLevel = ValidationLevel.Error,
				ValidationMode = ValidationMode.UpToSpecifiedLevel,
				ValidationType = ValidationType.Commit
			};

			// Every returned result is recast as an error, whatever type it had, before it is
			// passed to the dialog service.
			List<FailedValidationResult> theErrors = m_ViewObject.Validate(context, View)
																 .Select(x => new FailedValidationResult
																 {
																	 ErrorMessage = x.ErrorMessage,
																	 RuleName = x.RuleName,
																	 ErrorType = FailedValidationType.Error
																 }).ToList();

			// The dialog service's return value serves as pass or fail for the save.
			return m_ValidationDialogService.CheckAndNotify(theErrors);
		}

		/// <summary>
		/// A view with no unsaved changes closes without a prompt. For a view with unsaved changes,
		/// Yes cancels the close only if the save fails, No closes without saving, and Cancel keeps
		/// the editor open.
		/// </summary>
		public void HostClosing(ref bool cancel)
		{
			if (this.m_Deleting)
				return;

			if (m_ViewObject.IsDirty)
			{
				var result = m_MessageBoxService.PromptSave();

				if (result == PromptSaveResult.Yes)
					cancel = !DoSave();
				else if (result == PromptSaveResult.Cancel)
					cancel = true;
			}
		}

		#endregion
	}
}
