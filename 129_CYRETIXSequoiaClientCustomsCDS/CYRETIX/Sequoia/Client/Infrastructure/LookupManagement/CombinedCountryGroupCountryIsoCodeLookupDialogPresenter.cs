// Written for the build: the combined country / country group look-up dialog presenter CdsModule registers (under 177's
// LookupManagement namespace, where it names it) and no file holds. The preferential-origin look-up behaviours (129, 055)
// call Initialize() and DoLookup(), and take an ICountryLookup (its IsoCode) or an IHeliosCountryGroupLookup (its CodeGroup).
// It looks up countries or, once the look-up type is switched, country groups, in the grids 046's core module registers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.CdsDeclaration.CombinedCountryGroupLookup;
using CYRETIX.Sequoia.Client.Interface.LookupManagement;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.LookupManagement
{
    public class CombinedCountryGroupCountryIsoCodeLookupDialogPresenter : ICombinedCountryGroupCountryIsoCodeLookupDialogPresenter
    {
        private const string CountryQuery = "[IsoCode] LIKE '%{0}%' OR [CountryName] LIKE '%{0}%'";
        private const string CountryGroupQuery = "[CodeGroup] LIKE '%{0}%' OR [Description] LIKE '%{0}%'";

        private readonly IUnityContainer m_UnityContainer;
        private readonly ICombinedCountryGroupCountryIsoCodeLookupDialogView m_View;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private ISequoiaEntityGridPresenter m_GridPresenter;
        private bool m_LookupCountryGroups;
        /// <summary>
        /// Holds the last search text, already escaped. It is kept across switches of look-up type
        /// so the new grid is refilled with the same search.
        /// </summary>
        private string m_Filter = string.Empty;

        public CombinedCountryGroupCountryIsoCodeLookupDialogPresenter(IUnityContainer unityContainer, ICombinedCountryGroupCountryIsoCodeLookupDialogView view,
            IDelegateCommandFactory delegateCommandFactory, ISequoiaEntityLookupService lookupService)
        {
            m_UnityContainer = unityContainer;
            m_View = view;
            m_LookupService = lookupService;

            CountryLookupTypeChangedCommand = delegateCommandFactory.CreateDelegateCommand<object>(CountryLookupTypeChangedCommandHandler);
            ExecuteLookupCommand = delegateCommandFactory.CreateDelegateCommand<string>(ExecuteLookupCommandHandler);
            // OK, and the grid double-click that ShowGrid wires to this command, forwards to
            // AcceptCommand, which the caller sets. When AcceptCommand is unset, OK does nothing.
            OkCommand = delegateCommandFactory.CreateDelegateCommand<object>(obj => AcceptCommand?.Execute(obj));
        }

        public IRegionManager RegionManager { private get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand CountryLookupTypeChangedCommand { get; set; }
        public ICommand OkCommand { get; set; }
        public ICommand ExecuteLookupCommand { get; set; }
        public Dictionary<string, object> NamedParameters { get; set; }
        public object View { get { return m_View; } }

        public void Initialize()
        {
            // Initialize must run before DoLookup. It attaches the view, then builds and fills the
            // first grid, which is the country grid because m_LookupCountryGroups starts false.
            m_View.SetPresenter(this);
            ShowGrid();
        }

        public object DoLookup()
        {
            object result;
            // Any dialog result other than OK returns null, whatever the out value holds, so
            // callers see a cancel as no selection.
            return m_UnityContainer.Resolve<IModalDialogService>().ShowDialog(this, out result) == MessageDialogResult.OK ? result : null;
        }

        /// <summary>The selected country (ICountryLookup) or country group (IHeliosCountryGroupLookup); null when none is selected.</summary>
        public object GetDialogOutput()
        {
            // Only the first selected row is returned, or null when nothing is selected. The cast
            // must match the grid type ShowGrid built for the current look-up type.
            return m_LookupCountryGroups
                ? (object)((ISequoiaEntityGridPresenter<IHeliosCountryGroupLookup>)m_GridPresenter)?.SelectedRows.FirstOrDefault()
                : ((ISequoiaEntityGridPresenter<ICountryLookup>)m_GridPresenter)?.SelectedRows.FirstOrDefault();
        }

        /// <summary>Switches between country and country group look-up: to country groups when handed true, to countries when false, else the other one.</summary>
        private void CountryLookupTypeChangedCommandHandler(object lookupCountryGroups)
        {
            // Worked cases: true switches to country groups, false switches to countries, and null
            // or a non-bool toggles the current choice. The grid is then rebuilt for the new type.
            m_LookupCountryGroups = lookupCountryGroups as bool? ?? !m_LookupCountryGroups;
            ShowGrid();
        }

        private void ExecuteLookupCommandHandler(string filter)
        {
            // A null filter counts as empty. Single quotes are doubled so the text can sit inside
            // the quoted LIKE literals, so d'Ivoire becomes d''Ivoire. Each {0} in the chosen
            // query then gets this text, so fr gives [IsoCode] LIKE '%fr%' OR [CountryName] LIKE
            // '%fr%'.
            m_Filter = (filter ?? string.Empty).Replace("'", "''");
            var entityType = m_LookupCountryGroups ? typeof(IHeliosCountryGroupLookup) : typeof(ICountryLookup);
            var query = new SequoiaQuery(string.Format(m_LookupCountryGroups ? CountryGroupQuery : CountryQuery, m_Filter));
            var found = m_LookupService.Lookup(entityType, query);
            // The results are wrapped in a BindingList typed to the same entity as the grid
            // ShowGrid resolved.
            m_GridPresenter.DataSource = m_LookupCountryGroups
                ? (IBindingList)new BindingList<IHeliosCountryGroupLookup>(found.Cast<IHeliosCountryGroupLookup>().ToList())
                : new BindingList<ICountryLookup>(found.Cast<ICountryLookup>().ToList());
        }

        private void ShowGrid()
        {
            // The outgoing grid presenter is told its host closed before it is replaced, so the
            // old grid is released before the new one is built.
            m_GridPresenter?.HostClosed();
            if (m_LookupCountryGroups)
            {
                m_GridPresenter = m_UnityContainer.Resolve<ISequoiaEntityGridPresenter<IHeliosCountryGroupLookup>>();
                m_GridPresenter.BuildGrid(GridBuilderNames.HeliosCountryGroupLookupGridBuilderName);
            }
            else
            {
                m_GridPresenter = m_UnityContainer.Resolve<ISequoiaEntityGridPresenter<ICountryLookup>>();
                m_GridPresenter.BuildGrid(GridBuilderNames.CountryLookupGridBuilderName);
            }

            // The command is rewired on each new grid, so a double-click accepts the row just as
            // OK does.
            m_GridPresenter.DoubleClickCommand = OkCommand;
            m_View.SetGridView(m_GridPresenter.View);
            // The new grid is refilled with the stored filter, so switching look-up type reruns
            // the current search against the other entity.
            ExecuteLookupCommandHandler(m_Filter);
        }

        public void HostClosed()
        {
            m_GridPresenter?.HostClosed();
        }

        public void Dispose()
        {
            // Dispose only closes the current grid, the same as HostClosed.
            HostClosed();
        }
    }
}
