/*
 * Supplies the country textbox repository item to a grid and turns a '?' keystroke in the textbox
 * into a country lookup dialog. GetRepository stores the persistence controller and dialog service
 * and hooks the repository's Enter and Leave events. Entering a textbox subscribes to its
 * QueryContent, and leaving unsubscribes. When QueryContent fires, a lookup over all countries
 * opens with the current text as a starting filter, and a selected entity is written back into the
 * textbox through SetContents. Dispose unhooks the events and disposes the repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.BusinessObjectModel;
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;

namespace CYRETIX.Sequoia.Client.Customs.UK.ItineraryControl
{
    public class ItineraryCountryRepositoryHandler : IGetRepository, IDisposable
    {
        /// <summary>
        /// One repository instance is created per handler and returned by every GetRepository call.
        /// </summary>
        private ItineraryCountryTextboxRepository m_Repository = new ItineraryCountryTextboxRepository();

        /// <summary>
        /// Default size of the lookup dialog, passed as Width and Height; subclasses can change it
        /// through the properties below.
        /// </summary>
        private int m_LookupWidth = 292;
        private int m_LookupHeight = 470;

        protected ILookupDialog m_CurrentControl;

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
        protected ILookupDialogService DialogService { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }
        protected ItineraryCountryTextbox TextBox { get; private set; }

        public DevExpress.XtraEditors.Repository.RepositoryItem GetRepository(
            IPersistenceController persistenceController, ILookupDialogService dialogService)
        {
            PersistenceController = persistenceController;
            DialogService = dialogService;

            // The repository raises these events for its editor instances, which arrive as the
            // sender.
            m_Repository.Enter += OnEnter;
            m_Repository.Leave += OnLeave;

            return m_Repository;
        }

        private void OnLeave(object sender, EventArgs e)
        {

            TextBox = sender as ItineraryCountryTextbox;
            if (TextBox == null)
            {
                return;
            }

            m_CurrentControl.QueryContent -= QuestionMarkHandler;
        }

        protected virtual void OnEnter(object sender, EventArgs e)
        {

            TextBox = sender as ItineraryCountryTextbox;
            if (TextBox == null)
            {
                return;
            }

            // Remembered so that OnLeave unsubscribes from the same control.
            m_CurrentControl = TextBox;
            BindCurrentControlQueryContent();
        }

        private void BindCurrentControlQueryContent()
        {
            // Removing first keeps a single subscription when the same control is entered again.
            m_CurrentControl.QueryContent -= QuestionMarkHandler;
            m_CurrentControl.QueryContent += QuestionMarkHandler;
        }

        private void QuestionMarkHandler(object sender, EventArgs e)
        {

            ItineraryCountryTextbox control = sender as ItineraryCountryTextbox;
            string lookupText = string.Empty;
            if (control != null)
            {
                lookupText = control.Text;
            }

            CountryPropertyDescriptor descriptor = EntityPropertyDescriptors.Country;

            // Filtering covers both the chief code and the country name columns, and the grid
            // layout comes from the itineraries list lookup grid definition.
            var parameters = new Dictionary<string, object>
            {
                {"LookupText", lookupText},
                {"Title", Resources.ItineraryCountryRepositoryLookupCaption},
                {"Description", Resources.ItineraryCountryRepositoryLookupDescription},
                {"PersistenceController", PersistenceController},
                {"RdbQuery", CountryQueries.GetAllCountries()},
                {"FilterColumns", new string[] {descriptor.ChiefCode.Name, descriptor.CountryName.Name}},
                {"GridBuilderName", "grid://itinerariesList/lookupGrid"},
                {"Width", LookupWidth},
                {"Height", LookupHeight}
            };

            // Anything other than an Entity, including no selection, becomes null and leaves the
            // textbox unchanged.
            var result = DialogService.Lookup(null, parameters) as FensaFen.Persistence.Entity;

            //if the result is not null then the user has selected a valid option from the lookup results
            var lookupDialog = sender as ILookupDialog;
            if (result != null && lookupDialog != null)
            {
                lookupDialog.SetContents(result);
            }
        }

        public void Dispose()
        {
            if (m_Repository != null)
            {
                m_Repository.Enter -= OnEnter;
                m_Repository.Leave -= OnLeave;
                m_Repository.Dispose();
                // Clearing the field makes later Dispose calls do nothing.
                m_Repository = null;
            }
        }
    }
}
