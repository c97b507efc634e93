/*
 * Runs a modal lookup dialog where the user searches entities of a configured type and picks one.
 * Initialize reads settings from NamedParameters, builds the grid for the entity type through
 * reflection and sets up the view, fetching at once if asked. Each new filter has its quotes
 * escaped, is formatted into the query and is fetched on a background worker. A per-fetch Guid
 * lets only the newest result reach the grid, and a failed fetch swaps in an error view whose
 * retry reruns the last fetch. DoLookup shows the dialog and returns the grid's current row on OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog
{
    public class SequoiaEntityLookupPresenter : ISequoiaEntityDefaultLookupPresenter
    {
        /// <summary>
        /// Set by whichever parse or grid-setup step fails first, then shown by Initialize's error
        /// view.
        /// </summary>
        private string m_ErrorMessage;
        private ISequoiaEntityGridPresenter m_GridPresenter;
        private BindingSource m_BindingSource;
        /// <summary>
        /// Id of the most recent RefreshData call; a completed fetch carrying any other id is
        /// dropped.
        /// </summary>
        private Guid m_SyncId;
        /// <summary>
        /// Escaped filter of the last lookup, or null before the first one; it is used to skip
        /// repeat lookups and reused by retries.
        /// </summary>
        private string m_LastQueryFilter;
        private SequoiaQuery m_QueryToUse;

        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand PerformLookupCommand { get; private set; }
        public ICommand AcceptButtonClickedCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }
        public Dictionary<string, object> NamedParameters { get; set; }
        public object View { get { return LookupContentView; } }
        public Microsoft.Practices.Composite.Regions.IRegionManager RegionManager { get; set; }

        protected IUnityContainer UnityContainer { get; private set; }
        protected ISequoiaEntityLookupService LookupService { get; private set; }
        protected ISequoiaEntityDefaultLookupContentView LookupContentView { get; private set; }
        protected string GridBuilderName { get; private set; }
        protected string Title { get; private set; }
        protected string Description { get; private set; }
        protected string LookupText { get; private set; }
        protected int Height { get; private set; }
        protected int Width { get; private set; }
        protected IValidateDialogOutput OutputValidator { get; private set; }
        protected bool AutoFetchRecords { get; private set; }
        protected ISequoiaQuery Query { get; private set; }
        protected string[] FilterColumns { get; private set; }
        protected Type SequoiaEntityType { get; private set; }
        public string SkinName { get; set; }

        public SequoiaEntityLookupPresenter(IUnityContainer unityContainer, ISequoiaEntityDefaultLookupContentView view)
        {
            UnityContainer = unityContainer;
            LookupContentView = view;

            // Commands are built here so they already exist when Initialize hands them to the grid
            // and the error view.
            CreateCommands();
        }

        private void CreateCommands()
        {
            IDelegateCommandFactory factory = UnityContainer.Resolve<IDelegateCommandFactory>();
            PerformLookupCommand = factory.CreateDelegateCommand<string>(PerformLookupCommandHandler);
            RetryCommand = factory.CreateDelegateCommand<object>(RetryCommandHandler);
            AcceptButtonClickedCommand = factory.CreateDelegateCommand<object>(AcceptButtonClickedCommandHandler);
        }

        private void AcceptButtonClickedCommandHandler(object eventArgs)
        {
            // Both the accept button and a grid double-click come through here, so the validator
            // guards both paths. AcceptCommand is set from outside and is only run when validation
            // passes.
            if (ValidateSelectedRecord())
            {
                AcceptCommand.Execute(eventArgs);
            }
        }

        protected virtual bool ValidateSelectedRecord()
        {
            // With no validator supplied, any selection is accepted, including a null when nothing
            // has been fetched yet.
            if (OutputValidator == null) return true;
            return OutputValidator.Validate(GetDialogOutput());
        }

        private void RetryCommandHandler(object obj)
        {
            // Bypasses the repeat-filter check in PerformLookupCommandHandler, so the same filter
            // is fetched again.
            RefreshData();
        }

        private void PerformLookupCommandHandler(string filterString)
        {
            string replacedFilterString = filterString == null ? null : ReplaceSingleQuotes(filterString);
            //no double refresh calls
            if(m_LastQueryFilter == replacedFilterString) return;
            m_LastQueryFilter = replacedFilterString;
            RefreshData();
        }

        private string ReplaceSingleQuotes(string filterString)
        {
            //need to check for double single quote first
            StringBuilder replacedFilterString = new StringBuilder();
            
            bool previouslyDoubledSingleQuoted = false;

            foreach (var singleCharacter in filterString)
            {
                // Each quote becomes two, and any run of consecutive quotes collapses into a
                // single doubled pair. For example, O'Brien becomes O''Brien, O''Brien stays
                // O''Brien, and ''' becomes ''. The flag is only cleared by a non-quote character.
                if (singleCharacter == '\'')
                {
                    if (!previouslyDoubledSingleQuoted)
                    {
                        replacedFilterString.Append("''");
                        previouslyDoubledSingleQuoted = true;
                    }
                }
                else
                {
                    replacedFilterString.Append(singleCharacter);
                    previouslyDoubledSingleQuoted = false;
                }
            }

            return replacedFilterString.ToString();
        }

        private void RefreshData()
        {
            // The busy flag is cleared only in SetGridDataSource; a failed fetch replaces the grid
            // with the error view instead.
            m_GridPresenter.IsBusy = true;
            Guid localSyncId = Guid.NewGuid();
            // The newest id wins. Any fetch still running from an earlier call will find a
            // different id in SucessfulFetch and be ignored.
            m_SyncId = localSyncId;

            // The escaped filter replaces the {0} placeholder in Query.QueryValue. With no filter
            // yet, or an empty QueryValue, a query with a null value is sent instead.
            m_QueryToUse = m_LastQueryFilter == null || string.IsNullOrEmpty(Query.QueryValue)
                               ? new SequoiaQuery(null)
                               : new SequoiaQuery(string.Format(Query.QueryValue, m_LastQueryFilter));

            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(PerformLookupAsync, OnBackgroundWorkerCompleted);
            // The id travels to the worker as its argument and comes back in FetchArguments, which
            // lets the completion handler tell stale results apart.
            backgroundWorker.RunWorkerAsync(localSyncId);
        }

        private void PerformLookupAsync(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread. An exception thrown by the service surfaces as e.Error in
            // OnBackgroundWorkerCompleted.
            List<ISequoiaEntity> results = LookupService.Lookup(SequoiaEntityType, m_QueryToUse).ToList();
            e.Result = new FetchArguments{SyncId = (Guid) e.Argument, Results = results};
        }
        
        void OnBackgroundWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Errors are checked first, because e.Result cannot be read once the work has thrown.
            if(e.Error != null)
            {
                FailedFetch(e.Error);
                return;
            }
            var fetchArguments = e.Result as FetchArguments;
            if (fetchArguments == null) return;
            SucessfulFetch(fetchArguments.Results, fetchArguments.SyncId);
        }

        private void SucessfulFetch(IList entities, Guid syncId)
        {
            // A line to handle co-incidental race conditions.
            // I.e. this callback cant be allowed to continue if theres been another fetch since this one was executed.
            if (m_SyncId != syncId) return;

            // SetGridDataSource is generic, but the entity type is only known at run time.
            // Reflection closes it over SequoiaEntityType so the grid binds to a sequence of that
            // exact type.
            typeof(SequoiaEntityLookupPresenter)
                .GetMethod("SetGridDataSource", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .MakeGenericMethod(new Type[] { SequoiaEntityType })
                .Invoke(this, new object[] { entities });

        }

        private void SetGridDataSource<T>(IList entities)
        {
            // Cast is lazy, so items are converted as the BindingSource enumerates them.
            var fetchedCollection = entities.Cast<T>();
            m_BindingSource = new BindingSource {DataSource = fetchedCollection};
            m_GridPresenter.DataSource = m_BindingSource;
            m_GridPresenter.IsBusy = false;
            // The grid is set again because a failed fetch may have replaced it with the error
            // view; focus then moves to the grid so the user can pick a row at once.
            LookupContentView.SetGridView(m_GridPresenter.View);
            LookupContentView.SetFocusToGrid();
        }

        private void FailedFetch(Exception error)
        {
            IErrorView errorView = UnityContainer.Resolve<IErrorView>();
            errorView.ActivityName = Resources.DefaultLookupContentPresenterFetchFailedErrorTitle;
            errorView.ErrorCode = CYRETIX.Sequoia.Client.Infrastructure.Constants.ErrorCodes.SequoiaEntityLookupContentPresenterFetchFailed;
            // Retry reruns RefreshData with the same m_LastQueryFilter.
            errorView.RetryCommand = RetryCommand;
            errorView.ErrorMessage = error.Message;
            LookupContentView.SetGridView(errorView as Control);
        }

        public void Initialize()
        {
            // Parsing must come first, since SetupGrid needs SequoiaEntityType and
            // GridBuilderName. The && means SetupGrid is skipped when parsing fails.
            // NamedParameters must be set before this call.
            if (ParseParameters() && SetupGrid())
            {
                SetupView();
                if (AutoFetchRecords)
                {
                    // LookupText is the same text the view shows as its initial filter, so the
                    // first fetch matches what the user sees.
                    PerformLookupCommand.Execute(LookupText);
                }
            }
            else
            {
                // m_ErrorMessage here holds the message from the first step that failed.
                IErrorView errorView = UnityContainer.Resolve<IErrorView>();
                errorView.ActivityName = Resources.DefaultLookupContentPresenterSettingUpErrorTitle;
                errorView.ErrorCode = Constants.ErrorCodes.SequoiaEntityLookupContentPresenterSetupError;
                errorView.ErrorMessage = m_ErrorMessage;

                LookupContentView.SetGridView(errorView as Control);
            }
        }

        private void SetupView()
        {
            LookupContentView.Presenter = this;
            LookupContentView.SetGridView(m_GridPresenter.View);
            LookupContentView.SetDialogTitleAndDescription(Title, Description);
            LookupContentView.SetDialogSize(Height, Width);
            LookupContentView.SetInitialFilter(LookupText);
            // ParseSkinNameFromNamedParameters stores string.Empty when no skin is given, so the
            // view keeps its own skin in that case.
            if (string.IsNullOrEmpty(SkinName) == false)
                LookupContentView.SetSkinName(SkinName);
        }

        public object DoLookup()
        {
            object dialogOutput;
            IModalDialogService messageService = UnityContainer.Resolve<IModalDialogService>();
            MessageDialogResult result = messageService.ShowDialog(this, out dialogOutput);

            // Any result other than OK, such as cancel, yields null even if a row was selected.
            return result == MessageDialogResult.OK ? dialogOutput : null;
        }

        public object GetDialogOutput()
        {
            // Stays null until the first successful fetch, so this returns null before then;
            // otherwise it returns the row the grid's binding currently points at.
            if (m_BindingSource != null)
            {
                return m_BindingSource.Current;
            }

            return null;
        }

        private bool SetupGrid()
        {
            try
            {
                // The type argument is only known at run time, so reflection closes InitialiseGrid
                // over it.
                var initGridResult = (bool) GetType()
                                 .GetMethod("InitialiseGrid", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.FlattenHierarchy | System.Reflection.BindingFlags.NonPublic)
                                 .MakeGenericMethod(new Type[] {SequoiaEntityType})
                                 .Invoke(this, new object[] { });
                return initGridResult;
            }
            catch (Exception)
            {
                // Only exceptions land here. A grid presenter that resolves to null returns false
                // from InitialiseGrid instead, and its more specific message is kept.
                m_ErrorMessage = Resources.DefaultLookupContentPresenterGridSetupErrorMessage;
                return false; 
            }
        }

        protected bool InitialiseGrid<TSequoiaEntity>()
        {
            //use IUnityContainer to resolve the Grid
            m_GridPresenter = UnityContainer.Resolve<ISequoiaEntityGridPresenter<TSequoiaEntity>>();

            if(m_GridPresenter == null)
            {
                m_ErrorMessage = string.Format(Resources.DefaultLookupContentPresenterNoGridBuilderRegisteredErrorMessage, typeof(TSequoiaEntity));
                return false;
            }

            m_GridPresenter.BuildGrid(GridBuilderName);
            // Double-clicking a row runs the same validated accept path as the accept button.
            m_GridPresenter.DoubleClickCommand = AcceptButtonClickedCommand;

            return true;
        }

        protected virtual bool ParseParameters()
        {
            // Required parameters are checked in this order, and the first one that is missing or
            // has the wrong type stops parsing, so only that one is reported. SequoiaEntityType
            // must be set before the optional parameters run, because the default grid builder
            // name is built from it.
            if (ParseLookupServiceFromNamedParameters() == false) return false;
            if (ParseSequoiaQueryFromNamedParameters() == false) return false;
            if (ParseSequoiaEntityTypeNameFromNamedParameters() == false) return false;
            if (ParseTitleFromNamedParameters() == false) return false;
            if (ParseDescriptionFromNamedParameters() == false) return false;
            ParseOptionalParameters();
            return true;
        }

        private void ParseOptionalParameters()
        {
            ParseGridBuilderNameFromNamedParameters();
            ParseFilterColumnsFromNamedParameters();
            // Must run before ParseAutoFetchRecordsFromNamedParameters. A non-empty LookupText
            // writes AutoFetchRecords = true into NamedParameters, which the next parse then
            // reads.
            ParseLookupTextFromNamedParameters();
            ParseHeightFromNamedParameters();
            ParseWidthFromNamedParameters();
            ParseAutoFetchRecordsFromNamedParameters();
            ParseOutputValidationFromNamedParameters();
            ParseSkinNameFromNamedParameters();
        }

        private void ParseSkinNameFromNamedParameters()
        {
            object skinName;
            NamedParameters.TryGetValue("SkinName", out skinName);
            if(skinName == null || skinName is string == false || string.IsNullOrEmpty(skinName as string))
            {
                SkinName = string.Empty;
                return;
            }
            SkinName = skinName as string;
        }

        private bool ParseSequoiaEntityTypeNameFromNamedParameters()
        {
            object sequoiaEntityTypeName;
            NamedParameters.TryGetValue("SequoiaEntityType", out sequoiaEntityTypeName);
            // The value must be a Type object, not a type name string.
            if(sequoiaEntityTypeName == null || sequoiaEntityTypeName is Type == false)
            {
                m_ErrorMessage = string.Format(Resources.DefaultLookupContentPresenterErrorMessageFormat, "Type", "SequoiaEntityType");
                return false;
            }
            SequoiaEntityType = sequoiaEntityTypeName as Type;
            return true;
        }

        private void ParseOutputValidationFromNamedParameters()
        {
            object validationObject;
            NamedParameters.TryGetValue("OutputValidator", out validationObject);
            // When no validator is supplied, OutputValidator is left as it was, which is null for
            // a new presenter.
            if (validationObject != null && validationObject is IValidateDialogOutput)
            {
                OutputValidator = validationObject as IValidateDialogOutput;
            }
        }

        private void ParseAutoFetchRecordsFromNamedParameters()
        {
            object autoFetchRecords;
            NamedParameters.TryGetValue("AutoFetchRecords", out autoFetchRecords);
            if (autoFetchRecords == null || autoFetchRecords is bool == false)
            {
                AutoFetchRecords = false;
                return;
            }
            AutoFetchRecords = (bool) autoFetchRecords;
        }

        private void ParseWidthFromNamedParameters()
        {
            object width;
            NamedParameters.TryGetValue("Width", out width);
            // Values that are missing, not an int, or under 100 fall back to 292. For example, 80
            // gives 292 and 100 gives 100. Height follows the same rule with a default of 470.
            if(width == null || width is int == false || (int) width < 100)
            {
                Width = 292;
                return;
            }
            Width = (int) width;
        }

        private void ParseHeightFromNamedParameters()
        {
            object height;
            NamedParameters.TryGetValue("Height", out height);
            if (height == null || height is int == false || (int)height < 100)
            {
                Height = 470;
                return;
            }
            Height = (int)height;
        }

        private void ParseLookupTextFromNamedParameters()
        {
            object lookupText;
            NamedParameters.TryGetValue("LookupText", out lookupText);
            if(lookupText == null || lookupText is string == false || string.IsNullOrEmpty((string) lookupText))
            {
                LookupText = string.Empty;
                return;
            }
            LookupText = (string)lookupText;
            object autoFetchRecords;
            NamedParameters.TryGetValue("AutoFetchRecords", out autoFetchRecords);
            // A supplied lookup text always turns auto-fetch on, overriding any AutoFetchRecords
            // value the caller passed.
            if (autoFetchRecords != null)
            {
                NamedParameters["AutoFetchRecords"] = true;
            }
            else
            {
                NamedParameters.Add("AutoFetchRecords", true);
            }
        }

        private bool ParseDescriptionFromNamedParameters()
        {
            bool result = true;

            object description;
            NamedParameters.TryGetValue("Description", out description);
            if (description == null || description is string == false || string.IsNullOrEmpty((string) description))
            {
                m_ErrorMessage = string.Format(Resources.DefaultLookupContentPresenterErrorMessageFormat, Resources.DefaultLookupContentPresenterRequiredDescriptionParameterName, "Description");
                result = false;
            }
            else
            {
                Description = description as string;
            }

            return result;
        }

        private bool ParseTitleFromNamedParameters()
        {
            bool result = true;

            object title;
            NamedParameters.TryGetValue("Title", out title);
            if (title == null || title is string == false || string.IsNullOrEmpty((string) title))
            {
                m_ErrorMessage = string.Format(Resources.DefaultLookupContentPresenterErrorMessageFormat, Resources.DefaultLookupContentPresenterRequiredTitleParameterName, "Title");
                result = false;
            }
            else
            {
                Title = title as string;
            }

            return result;
        }

        private bool ParseSequoiaQueryFromNamedParameters()
        {
            bool result = true;

            object sequoiaQuery;
            NamedParameters.TryGetValue("SequoiaQuery", out sequoiaQuery);
            if (sequoiaQuery == null || sequoiaQuery is ISequoiaQuery == false)
            {
                m_ErrorMessage = string.Format(Resources.DefaultLookupContentPresenterErrorMessageFormat, typeof(ISequoiaQuery).Name, "SequoiaQuery");
                result = false;
            }
            else
            {
                Query = sequoiaQuery as ISequoiaQuery;
            }

            return result;
        }

        private bool ParseLookupServiceFromNamedParameters()
        {
            bool result = true;

            object lookupService;
            NamedParameters.TryGetValue("ClientLookupService", out lookupService);
            if (lookupService == null || lookupService is ISequoiaEntityLookupService == false)
            {
                m_ErrorMessage = string.Format(Resources.DefaultLookupContentPresenterErrorMessageFormat, typeof(ISequoiaEntityLookupService).Name, "ClientLookupService");
                result = false;
            }
            else
            {
                LookupService = lookupService as ISequoiaEntityLookupService;
            }

            return result;
        }

        private void ParseFilterColumnsFromNamedParameters()
        {
            object filterColumns;
            NamedParameters.TryGetValue("FilterColumns", out filterColumns);
            // A missing value, a value that is not a string array, or an empty array all fall back
            // to the Code and Description columns.
            if(filterColumns is string[] == false || ((string[])filterColumns).Length == 0)
            {
                FilterColumns = new string[] { "Code", "Description" };
                return;
            }
            FilterColumns = (string[])filterColumns;
        }

        private void ParseGridBuilderNameFromNamedParameters()
        {
            object gridBuilderName;
            NamedParameters.TryGetValue("GridBuilderName", out gridBuilderName);
            if (gridBuilderName == null || gridBuilderName is string == false || string.IsNullOrEmpty((string)gridBuilderName))
            {
                GridBuilderName = string.Format("grid://{0}SequoiaEntityLookupGrid", SequoiaEntityType.Name);
                return;
            }
            GridBuilderName = (string)gridBuilderName;
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Carries the fetched entities and the id of the fetch that produced them from the worker
        /// to the completion handler.
        /// </summary>
        private class FetchArguments
        {
            public List<ISequoiaEntity> Results { get; set; }
            public Guid SyncId { get; set; }
        }
    }
}
