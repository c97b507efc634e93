/*
 * Holds per-column lookup settings and turns them into a SequoiaEntityTextBox editor for grid
 * cells. GetRepository stores the services, creates a SequoiaEntityTextBoxRepository and hooks
 * Enter and Leave. On Enter, the active SequoiaEntityTextBox receives every setting, becomes
 * CurrentControl and has its QueryContent event bound to the dialog handler, which Leave unbinds.
 * When the box raises QueryContent, the handler gathers the text and settings into a parameter
 * dictionary, opens the lookup dialog through DialogService and writes a chosen ISequoiaEntity
 * back into the box. Subclasses set the protected properties in their constructors, and Dispose
 * unhooks everything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Query;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository
{
    public abstract class RepositoryHandlerBase : ISequoiaEntityGetRepository
    {
        /// <summary>
        /// Set once Dispose(bool) has run, so later calls do nothing.
        /// </summary>
        private bool m_Disposed;
        private bool m_HandleQuestionMark = true;
        private bool m_AutoTab = true;
        private MaskType m_MaskType;
        private RepositoryItem m_Repository;
        /// <summary>
        /// Title and Description start from resource defaults and reach the dialog unless a
        /// subclass replaces them.
        /// </summary>
        private string m_Title = Resources.LookupDefaultTitle;
        private string m_Description = Resources.LookupDefaultDescription;
        private string m_MatchColumn = "Code";
        /// <summary>
        /// Default dialog size, sent as the Width and Height lookup parameters.
        /// </summary>
        private int m_LookupWidth = 292;
        private int m_LookupHeight = 470;

        /// <summary>
        /// The text box most recently entered; Leave and Dispose unsubscribe from its QueryContent
        /// event.
        /// </summary>
        protected ILookupDialog CurrentControl { get; set; }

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

        /// <summary>
        /// Null leaves the editor's existing MaxLength unchanged on Enter.
        /// </summary>
        protected int? MaxLength { get; set; }

        protected string MatchColumn
        {
            get { return m_MatchColumn; }
            set { m_MatchColumn = value; }
        }

        protected bool ForceMatchOnUpper { get; set; }

        protected MaskType MaskType
        {
            get { return m_MaskType; }
            set { m_MaskType = value; }
        }

        protected string EditMask { get; set; }

        protected bool ShowPlaceHolders { get; set; }

        protected bool UseMaskAsDisplayFormat { get; set; }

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
        
        protected string Query { get; set; }
        
        protected string[] FilterColumns { get; set; }

        protected string GridBuilderName { get; set; }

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

        protected string LookupPresenterName { get; set; }

        protected ILookupDialogService DialogService { get; set; }

        protected bool UsePredictiveTextProvider { get; set; }

        protected ISequoiaEntityLookupService LookupService { get; set; }

        protected Type EntityType { get; set; }

        /// <summary>
        /// Extra condition ANDed into the exact-match query the text box runs during validation;
        /// when empty, matching uses MatchColumn alone.
        /// </summary>
        protected string SingleRecordQueryFilter;

        protected RepositoryItem RepositoryItem
        {
            get { return m_Repository; }
        }

        /// <summary>
        /// Copied to DisableInitialLookup, which makes validation accept any non-blank text without
        /// querying.
        /// </summary>
        protected bool OverrideBoundLookup { get; set; }

        /// <summary>
        /// The finalizer passes false, so only the disposed flag is set; event and service
        /// references are released only through Dispose().
        /// </summary>
        ~RepositoryHandlerBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// A second call replaces m_Repository, and Dispose then unhooks and disposes only the
        /// latest item.
        /// </summary>
        public virtual RepositoryItem GetRepository(ISequoiaEntityLookupService lookupService, ILookupDialogService dialogService)
        {
            DialogService = dialogService;
            LookupService = lookupService;

            m_Repository = new SequoiaEntityTextBoxRepository();

            m_Repository.Enter += OnEntityTextBoxEnter;
            m_Repository.Leave += OnEntityTextBoxLeave;

            // m_Repository is assigned first, so an override can reach the new item through
            // RepositoryItem.
            SetupRepositoryHandler(LookupService);

            return m_Repository;
        }

        /// <summary>
        /// Relies on Enter having set CurrentControl beforehand.
        /// </summary>
        protected virtual void OnEntityTextBoxLeave(object sender, EventArgs e)
        {
            CurrentControl.QueryContent -= EntityTextBoxQuestionMarkHandler;
        }

        protected virtual void SetupRepositoryHandler(ISequoiaEntityLookupService lookupService)
        {
            LookupService = lookupService;
        }

        protected virtual void OnEntityTextBoxEnter(object sender, EventArgs e)
        {
            // Editors that are not a SequoiaEntityTextBox are ignored, and CurrentControl keeps
            // its previous value.
            var entityTextBox = sender as SequoiaEntityTextBox;

            if (entityTextBox == null)
            {
                return;
            }

            // Settings are pushed into the box on every Enter rather than at creation, so
            // whichever box the grid activates carries this handler's configuration.
            entityTextBox.DisableInitialLookup = OverrideBoundLookup;
            entityTextBox.LookupService = LookupService;
            entityTextBox.BoundEntityType = EntityType;
            entityTextBox.HandleQuestionMark = HandleQuestionMark;
            entityTextBox.AutoTab = AutoTab;
            entityTextBox.Query = Query;
            entityTextBox.SingleRecordQueryFilter = SingleRecordQueryFilter;

            if (MaxLength != null)
            {
                entityTextBox.Properties.MaxLength = MaxLength.Value;
            }

            entityTextBox.MatchColumn = MatchColumn;
            entityTextBox.ForceMatchOnUpper = ForceMatchOnUpper;
            entityTextBox.Properties.Mask.MaskType = MaskType;

            // An empty EditMask keeps whatever mask string the box already had, while MaskType is
            // still assigned.
            if (!string.IsNullOrEmpty(EditMask))
            {
                entityTextBox.Properties.Mask.EditMask = RegexLibrary.RemoveCaratAndDollars(EditMask);
            }

            entityTextBox.Properties.Mask.ShowPlaceHolders = ShowPlaceHolders;
            entityTextBox.Properties.Mask.UseMaskAsDisplayFormat = UseMaskAsDisplayFormat;
            entityTextBox.EditorTypeName = "SequoiaEntityTextBox";
            CurrentControl = entityTextBox;

            BindEntityTextBoxQueryContent();
        }

        /// <summary>
        /// Unsubscribing first prevents a second dialog from opening when the same box is entered
        /// again without a Leave in between.
        /// </summary>
        private void BindEntityTextBoxQueryContent()
        {
            CurrentControl.QueryContent -= EntityTextBoxQuestionMarkHandler;
            CurrentControl.QueryContent += EntityTextBoxQuestionMarkHandler;
        }

        /// <summary>
        /// If the sender is not a SequoiaEntityTextBox, the dialog still opens with empty
        /// LookupText, and nothing is written back.
        /// </summary>
        protected virtual void EntityTextBoxQuestionMarkHandler(object sender, EventArgs e)
        {
            var entityTextBox = sender as SequoiaEntityTextBox;

            var textBoxContent = string.Empty;

            if (entityTextBox != null)
            {
                textBoxContent = entityTextBox.Text;
            }

            var lookupParameters = new Dictionary<string, object>
            {
                { "LookupText", textBoxContent },
                { "Title", Title },
                { "Description", Description },
                { "ClientLookupService", LookupService},
                { "SequoiaQuery", new SequoiaQuery(Query)},
                { "SequoiaEntityType", EntityType},
                { "FilterColumns", FilterColumns},
                { "GridBuilderName", GridBuilderName},
                { "Width", LookupWidth},
                { "Height", LookupHeight}
            };

            // Falls back to the default lookup dialog presenter when no subclass named one.
            var presenterName = string.IsNullOrEmpty(LookupPresenterName) ? "lookupDialog://sequoiaEntityLookupDefault" : LookupPresenterName;

            // A result that is null or not an ISequoiaEntity leaves the text as it was.
            var selectedEntity = DialogService.Lookup(presenterName, lookupParameters) as ISequoiaEntity;

            if (selectedEntity != null && sender is ILookupDialog)
            {
                ((ILookupDialog)sender).SetContents(selectedEntity);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Removes this handler's Enter and Leave subscriptions before disposing the repository
        /// item, then drops the service and control references; the flag makes repeat calls do
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (CurrentControl != null)
                    {
                        CurrentControl.QueryContent -= EntityTextBoxQuestionMarkHandler;
                    }

                    if (m_Repository != null)
                    {
                        m_Repository.Enter -= OnEntityTextBoxEnter;
                        m_Repository.Leave -= OnEntityTextBoxLeave;
                        m_Repository.Dispose();
                        m_Repository = null;
                    }

                    LookupService = null;
                    CurrentControl = null;
                }

                m_Disposed = true;
            }
        }
    }
}
