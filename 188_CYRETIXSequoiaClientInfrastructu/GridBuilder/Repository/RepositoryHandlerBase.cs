/*
 * Builds the grid editor item for an entity field and wires up its lookup behaviour. GetRepository
 * stores the persistence controller and dialog service. It then creates either a lookup-edit or a
 * text-box repository, depending on UsePredictiveTextProvider, hooks that repository's Enter and
 * Leave events, and calls the SetupRepositoryHandler hook. When an editor is entered, the settings
 * a subclass filled in its constructor are copied onto the control, which becomes m_CurrentControl
 * and gets a QueryContent handler. That handler packs the settings into a parameter dictionary,
 * opens a lookup through the dialog service and writes any returned entity back into the control.
 * Dispose unhooks the events and releases the repository.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Common;
    using Composite.WinForms.Events;
    using DevExpress.XtraEditors.Repository;
    using FensaFen.Persistence.Rdb;
    using Interface.Services;
    using PredictiveTextProvider;
    using Properties;
    using Services;

    /// <summary>
    /// Subclasses set the protected properties in their constructor; they are read on each Enter
    /// rather than once, so a later change reaches controls entered afterwards.
    /// </summary>
    public abstract class RepositoryHandlerBase : IGetRepository
    {
        #region Constants/Variables
        /// <summary>
        /// Guards Dispose so the teardown runs at most once, whether it is reached from Dispose or
        /// from the finalizer.
        /// </summary>
        private bool m_Disposed;
        /// <summary>
        /// Set by GetRepository and released in Dispose; SetPredictiveTextProvider needs it to
        /// exist already.
        /// </summary>
        private RepositoryItem m_Repository;

        private bool m_HandleQuestionMark = true;
        private bool m_AutoTab = true;

        /// <summary>
        /// The editor most recently entered, shared by the Enter, Leave, binding and dispose code;
        /// null until the first Enter.
        /// </summary>
        protected ILookupDialog m_CurrentControl;

        private DevExpress.XtraEditors.Mask.MaskType m_MaskType;
        /// <summary>
        /// Null leaves the control's own MaxLength untouched; any value is copied on Enter.
        /// </summary>
        private int? m_MaxLength;
        private string m_MatchColumn = "Code";
        
        private string m_EditMask;
        private bool m_ShowPlaceHolders;
        private bool m_UseMaskAsDisplayFormat;

        private string m_Title = Resources.LookupDefaultTitle;
        private string m_Description = Resources.LookupDefaultDescription;
        private RdbQuery m_Query;
        private string[] m_FilterColumns;
        private string m_GridBuilderName;

        /// <summary>
        /// Default lookup dialog size, sent as Width 292 and Height 470 unless a subclass changes
        /// it.
        /// </summary>
        private int m_LookupWidth = 292;
        private int m_LookupHeight = 470;

        /// <summary>
        /// Both null and empty reach the dialog service as null.
        /// </summary>
        private string m_LookupPresenterName;
        #endregion

        #region Properties
        protected bool HandleQuestionMark
        {
            get { return m_HandleQuestionMark; }
            set { m_HandleQuestionMark = value; }
        }

        protected bool AutoTab
        {
            get { return m_AutoTab; }
            set { m_AutoTab = value; }
        }

        protected int? MaxLength
        {
            get { return m_MaxLength; }
            set { m_MaxLength = value; }
        }

        protected string MatchColumn
        {
            get { return m_MatchColumn; }
            set { m_MatchColumn = value; }
        }

        protected DevExpress.XtraEditors.Mask.MaskType MaskType
        {
            get { return m_MaskType; }
            set { m_MaskType = value; }
        }

        protected string EditMask
        {
            get { return m_EditMask; }
            set { m_EditMask = value; }
        }

        protected bool ShowPlaceHolders
        {
            get { return m_ShowPlaceHolders; }
            set { m_ShowPlaceHolders = value; }
        }

        protected bool UseMaskAsDisplayFormat
        {
            get { return m_UseMaskAsDisplayFormat; }
            set { m_UseMaskAsDisplayFormat = value; }
        }

        protected string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }

        protected string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }

        protected RdbQuery Query
        {
            get { return m_Query; }
            set { m_Query = value; }
        }

        protected string[] FilterColumns
        {
            get { return m_FilterColumns; }
            set { m_FilterColumns = value; }
        }

        protected string GridBuilderName
        {
            get { return m_GridBuilderName; }
            set { m_GridBuilderName = value; }
        }

        protected int LookupWidth
        {
            get { return m_LookupWidth; }
            set { m_LookupWidth = value; }
        }

        protected int LookupHeight
        {
            get { return m_LookupHeight; }
            set { m_LookupHeight = value; }
        }

        protected string LookupPresenterName
        {
            get { return m_LookupPresenterName; }
            set { m_LookupPresenterName = value; }
        }

        /// <summary>
        /// Set only by GetRepository, which must run before any question-mark lookup calls it.
        /// </summary>
        protected ILookupDialogService DialogService { get; private set; }

        protected IPersistenceController PersistenceController { get; private set; }

        /// <summary>
        /// Must be set before GetRepository, which reads it once to choose between
        /// LookupEditRepository and TextBoxRepository.
        /// </summary>
        protected bool UsePredictiveTextProvider { get; set; }
        #endregion

        #region Constructor
        protected RepositoryHandlerBase()
        {
        }

        /// <summary>
        /// Passes false so the finalizer only marks the object disposed and touches no other
        /// managed objects.
        /// </summary>
        ~RepositoryHandlerBase()
        {
            Dispose(false);
        }

        #endregion

        #region Implementation of IGetRepository
        /// <summary>
        /// The Enter and Leave pair hooked here matches the repository kind, so a lookup edit only
        /// gets the lookup handlers and a text box only the text-box handlers.
        /// SetupRepositoryHandler runs last, after m_Repository exists, so an override can call
        /// SetPredictiveTextProvider.
        /// </summary>
        public virtual RepositoryItem GetRepository(IPersistenceController persistenceController, ILookupDialogService dialogService)
        {
            PersistenceController = persistenceController;
            DialogService = dialogService;

            if (UsePredictiveTextProvider)
            {
                // DisplayMember follows MatchColumn, which is "Code" by default.
                m_Repository = new LookupEditRepository
                                   {
                                       DisplayMember = MatchColumn
                                   };
                m_Repository.Enter += OnLookupEditEnter;
                m_Repository.Leave += OnLookupEditLeave;
            }
            else
            {
                m_Repository = new TextBoxRepository();
                m_Repository.Enter += OnEntityTextBoxEnter;
                m_Repository.Leave += OnEntityTextBoxLeave;
            }

            SetupRepositoryHandler(PersistenceController);

            return m_Repository;
        }

        /// <summary>
        /// Undoes the subscription made by BindEntityTextBoxQueryContent on Enter.
        /// </summary>
        private void OnEntityTextBoxLeave(object sender, EventArgs e)
        {
            // Remove it.
            m_CurrentControl.QueryContent -= EntityTextBoxQuestionMarkHandler;
        }

        private void OnLookupEditLeave(object sender, EventArgs e)
        {
            m_CurrentControl.QueryContent -= LookupEditQuestionMarkHandler;
        }

        #endregion

        #region Virtual Methods
        /// <summary>
        /// Called once per GetRepository, after the repository is created and PersistenceController
        /// is set.
        /// </summary>
        protected virtual void SetupRepositoryHandler(IPersistenceController persistenceController)
        {
            // Intentionally left blank.
        }

        /// <summary>
        /// Called from Dispose(true) before any events are unhooked, so overrides still see
        /// m_Repository and m_CurrentControl.
        /// </summary>
        protected virtual void TearDown()
        {
            // Intentionally left blank.
        }
        #endregion

        /// <summary>
        /// m_Repository must already exist, so call this from SetupRepositoryHandler or after
        /// GetRepository.
        /// </summary>
        protected void SetPredictiveTextProvider(IPredictiveTextProvider provider)
        {
            provider.ManageControl(m_Repository);
        }

        #region LookupEdit Events

        protected void OnLookupEditEnter(object sender, EventArgs e)
        {
            LookupEditRepositoryControl lookupEdit = sender as LookupEditRepositoryControl;

            // A sender of any other type is ignored, and m_CurrentControl keeps its previous
            // value.
            if (lookupEdit == null)
            {
                return;
            }

            lookupEdit.HandleQuestionMark = HandleQuestionMark;
            lookupEdit.AutoTab = AutoTab;

            if (MaxLength != null)
            {
                lookupEdit.Properties.MaxLength = MaxLength.Value;
            }

            lookupEdit.MatchColumn = MatchColumn;
            lookupEdit.Properties.Mask.MaskType = MaskType;

            // An empty mask keeps whatever EditMask the control already has; otherwise an anchored
            // pattern such as ^[A-Za-z]{3}$ is passed through RegexLibrary.RemoveCaratAndDollars
            // before it is applied.
            if (!String.IsNullOrEmpty(EditMask))
            {
                lookupEdit.Properties.Mask.EditMask = RegexLibrary.RemoveCaratAndDollars(EditMask);
            }

            lookupEdit.Properties.Mask.ShowPlaceHolders = ShowPlaceHolders;
            lookupEdit.Properties.Mask.UseMaskAsDisplayFormat = UseMaskAsDisplayFormat;

            lookupEdit.EditorTypeName = "EntityLookupEdit";

            // Stored before binding because the bind methods subscribe on m_CurrentControl.
            m_CurrentControl = lookupEdit;
            BindLookupEditQueryContent();
        }

        #endregion

        #region EntityTextBox Events

        protected void OnEntityTextBoxEnter(object sender, EventArgs e)
        {
            EntityTextBox textBoxEdit = sender as EntityTextBox;

            if (textBoxEdit == null)
            {
                return;
            }

            // Only the text-box path hands Query to the control itself; the lookup-edit path
            // passes it only to the dialog.
            textBoxEdit.QueryToUse = Query;
            textBoxEdit.HandleQuestionMark = HandleQuestionMark;
            textBoxEdit.AutoTab = AutoTab;

            if (MaxLength != null)
            {
                textBoxEdit.Properties.MaxLength = MaxLength.Value;
            }

            textBoxEdit.MatchColumn = MatchColumn;
            textBoxEdit.Properties.Mask.MaskType = MaskType;

            if (!String.IsNullOrEmpty(EditMask))
            {
                textBoxEdit.Properties.Mask.EditMask = RegexLibrary.RemoveCaratAndDollars(EditMask);
            }

            textBoxEdit.Properties.Mask.ShowPlaceHolders = ShowPlaceHolders;
            textBoxEdit.Properties.Mask.UseMaskAsDisplayFormat = UseMaskAsDisplayFormat;

            textBoxEdit.EditorTypeName = "EntityTextBox";

            m_CurrentControl = textBoxEdit;
            BindEntityTextBoxQueryContent();
        }
        #endregion

        #region Binding Methods
        /// <summary>
        /// Removing before adding keeps exactly one subscription when the same control is entered
        /// repeatedly, since removing a handler that is not attached has no effect.
        /// </summary>
        private void BindLookupEditQueryContent()
        {
            m_CurrentControl.QueryContent -= LookupEditQuestionMarkHandler;
            m_CurrentControl.QueryContent += LookupEditQuestionMarkHandler;
        }

        /// <summary>
        /// If the sender is not a LookupEditRepositoryControl, the lookup text stays empty, and a
        /// result is written back only if the sender is still an ILookupDialog.
        /// </summary>
        private void LookupEditQuestionMarkHandler(object sender, EventArgs e)
        {
            LookupEditRepositoryControl lookupEditControl = sender as LookupEditRepositoryControl;

            string lookupText = string.Empty;

            if (lookupEditControl != null)
            {
                lookupText = lookupEditControl.Text;
            }

            // The dialog receives these values by key name, so renaming a key changes what reaches
            // it; with the defaults, Width is 292 and Height is 470.
            var parameters = new Dictionary<string, object>() 
                                 {
                                     {"LookupText", lookupText}, 
                                     {"Title", Title},
                                     {"Description", Description},
                                     {"PersistenceController", PersistenceController},
                                     {"RdbQuery", Query},
                                     {"FilterColumns", FilterColumns},
                                     {"GridBuilderName", GridBuilderName},
                                     {"Width", LookupWidth},
                                     {"Height", LookupHeight}
                                 };

            // An empty string is turned into null, so "" and null reach Lookup the same way.
            string presenterName = string.IsNullOrEmpty(LookupPresenterName) ? null : LookupPresenterName;
            // Any result that is not a persistence Entity, including null, leaves the control
            // unchanged.
            FensaFen.Persistence.Entity returnValue = DialogService.Lookup(presenterName, parameters) as FensaFen.Persistence.Entity;

            if (returnValue != null && sender is ILookupDialog)
            {
                ((ILookupDialog)sender).SetContents(returnValue);
            }
        }

        private void BindEntityTextBoxQueryContent()
        {
            m_CurrentControl.QueryContent -= EntityTextBoxQuestionMarkHandler;
            m_CurrentControl.QueryContent += EntityTextBoxQuestionMarkHandler;
        }

        /// <summary>
        /// Works like LookupEditQuestionMarkHandler, except that the lookup text comes from an
        /// EntityTextBox.
        /// </summary>
        private void EntityTextBoxQuestionMarkHandler(object sender, EventArgs e)
        {
            EntityTextBox entityTextBox = sender as EntityTextBox;

            string lookupText = string.Empty;

            if (entityTextBox != null)
            {
                lookupText = entityTextBox.Text;
            }

            var parameters = new Dictionary<string, object>()
                                 {
                                     {"LookupText", lookupText},
                                     {"Title", Title},
                                     {"Description", Description},
                                     {"PersistenceController", PersistenceController},
                                     {"RdbQuery", Query},
                                     {"FilterColumns", FilterColumns},
                                     {"GridBuilderName", GridBuilderName},
                                     {"Width", LookupWidth},
                                     {"Height", LookupHeight}
                                 };

            string presenterName = string.IsNullOrEmpty(LookupPresenterName) ? null : LookupPresenterName;
            FensaFen.Persistence.Entity returnValue = DialogService.Lookup(presenterName, parameters) as FensaFen.Persistence.Entity;

            if (returnValue != null && sender is ILookupDialog)
            {
                ((ILookupDialog)sender).SetContents(returnValue);
            }
        }
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path touches managed objects; both paths set m_Disposed, so a second
        /// call does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    TearDown();

                    if (m_CurrentControl != null)
                    {
                        m_CurrentControl.QueryContent -= LookupEditQuestionMarkHandler;
                    }

                    // DataSource is cleared on a LookupEditRepository before disposal. All four
                    // handlers are removed whichever pair was hooked, since removing an absent
                    // handler has no effect.
                    if (m_Repository != null)
                    {
                        var lookupEditrepository = m_Repository as LookupEditRepository;

                        if (lookupEditrepository != null)
                        {
                            lookupEditrepository.DataSource = null;
                        }

                        m_Repository.Enter -= OnLookupEditEnter;
                        m_Repository.Enter -= OnEntityTextBoxEnter;
                        m_Repository.Leave -= OnLookupEditLeave;
                        m_Repository.Leave -= OnEntityTextBoxLeave;
                        m_Repository.Dispose();
                        m_Repository = null;
                    }

                    // Drops the references so this handler no longer holds the controller or the
                    // control.
                    PersistenceController = null;
                    m_CurrentControl = null;
                }

                m_Disposed = true;
            }
        }


        #endregion
    }
}
