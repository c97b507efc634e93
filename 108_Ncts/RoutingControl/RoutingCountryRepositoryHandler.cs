using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.RoutingControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Ncts.RoutingControl
{
    /// <summary>
    /// Handler class for the Country repository.
    /// Forms a separate implementation of the UK Country Repository handler.
    /// </summary>
    public class RoutingCountryRepositoryHandler : IGetRepository, IDisposable
    {
        #region Member variables

        /// <summary>
        /// Repository item being handled by this class.
        /// </summary>
        private RoutingCountryTextboxRepository m_Repository = new RoutingCountryTextboxRepository();

        /// <summary>
        /// Width of the lookup window.
        /// </summary>
        private int m_LookupWidth = 292;

        /// <summary>
        /// Height of the lookup window.
        /// </summary>
        private int m_LookupHeight = 470;

        /// <summary>
        /// Control that owns the dialog handler.
        /// </summary>
        protected ILookupDialog m_CurrentControl = null;

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the width of the lookup control.
        /// </summary>
        /// <value>The width of the lookup control.</value>
        protected int LookupWidth
        {
            get { return m_LookupWidth; }
            set { m_LookupWidth = value; }
        }

        /// <summary>
        /// Gets or sets the height of the lookup control.
        /// </summary>
        /// <value>The height of the lookup control.</value>
        protected int LookupHeight
        {
            get { return m_LookupHeight; }
            set { m_LookupHeight = value; }
        }

        /// <summary>
        /// Gets the lookup dialog service.
        /// </summary>
        /// <value>The lookup dialog service.</value>
        protected ILookupDialogService DialogService { get; private set; }

        /// <summary>
        /// Gets the persistence controller.
        /// </summary>
        /// <value>The persistence controller.</value>
        protected IPersistenceController PersistenceController { get; private set; }

        /// <summary>
        /// Gets the currently active country repository
        /// textbox.
        /// </summary>
        protected RoutingCountryTextbox TextBox { get; private set; }

        #endregion

        /// <summary>
        /// Gets a country repository item.
        /// </summary>
        /// <param name="persistenceController">The persistence controller.</param>
        /// <param name="dialogService">The dialog service.</param>
        /// <returns>An RepositoryItem object corresponding to the query dialog handler.</returns>
        public DevExpress.XtraEditors.Repository.RepositoryItem GetRepository(IPersistenceController persistenceController, ILookupDialogService dialogService)
        {
            PersistenceController = persistenceController;
            DialogService = dialogService;
            m_Repository.Enter += OnEnter;
            m_Repository.Leave += OnLeave;
            return m_Repository;
        }

        /// <summary>
        /// Called when the control loses focus.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnLeave(object sender, EventArgs e)
        {
            TextBox = sender as RoutingCountryTextbox;
            if (TextBox == null)
                return;
            m_CurrentControl.QueryContent -= QuestionMarkHandler;
        }

        /// <summary>
        /// Called when the control has focus.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        protected virtual void OnEnter(object sender, EventArgs e)
        {
            TextBox = sender as RoutingCountryTextbox;
            if (TextBox == null)
                return;
            m_CurrentControl = TextBox;
            BindCurrentControlQueryContent();
        }

        /// <summary>
        /// Binds the current control query content.
        /// </summary>
        private void BindCurrentControlQueryContent()
        {
            m_CurrentControl.QueryContent -= QuestionMarkHandler;
            m_CurrentControl.QueryContent += QuestionMarkHandler;
        }

        /// <summary>
        /// Questions the content handler is called when the question mark key is passed
        /// to the control - the lookup dialog then being displayed on the screen.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void QuestionMarkHandler(object sender, EventArgs e)
        {
            RoutingCountryTextbox sourceTextBox = sender as RoutingCountryTextbox;
            string lookupText = String.Empty;
            if (sourceTextBox != null)
            {
                lookupText = sourceTextBox.Text;
            }

            var structuredLayoutProperty = EntityPropertyDescriptors.Country;

            // Build the lookup parameters collection
            var lookupParameters = new Dictionary<string, object>
                                       {
                                           { "LookupText", lookupText },
                                           { "Title", Resources.RoutingCountryRepositoryLookupCaption },
                                           { "Description", Resources.RoutingCountryRepositoryLookupDescription },
                                           { "PersistenceController", PersistenceController },
                                           { "RdbQuery", CountryQueries.GetAllCountries()},
                                           { "FilterColumns", new[]{structuredLayoutProperty.IsoCode.Name, structuredLayoutProperty.CountryName.Name} },
                                           { "GridBuilderName", "grid://routingList/lookupGrid" },
                                           { "Width", LookupWidth },
                                           { "Height", LookupHeight }
                                       };

            var entity = DialogService.Lookup(null, lookupParameters) as Entity;
            if (entity != null && sender is ILookupDialog)
            {
                ((ILookupDialog) sender).SetContents(entity);
            }
        }

        /// <summary>
        /// Disposes the repository handler.
        /// </summary>
        public void Dispose()
        {
            if (m_Repository != null)
            {
                m_Repository.Enter -= OnEnter;
                m_Repository.Leave -= OnLeave;
                m_Repository.Dispose();
                m_Repository = null;
            }
        }
    }
}
