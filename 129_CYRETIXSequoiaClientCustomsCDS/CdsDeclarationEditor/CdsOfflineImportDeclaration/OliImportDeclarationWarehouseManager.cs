/*
 * Keeps a view object's list of available warehouse sites in step with its WarehouseAuthorisation
 * value. ManageViewObject stores the view object and subscribes to its PropertyChanged event. Each
 * change of WarehouseAuthorisation asks the lookup service for the sites under that authorisation
 * that are active today. The result replaces the available list, and a site is picked
 * automatically only when exactly one comes back. TearDown removes the subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration.Contracts;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration
{
    public class OliImportDeclarationWarehouseManager : IOliImportDeclarationWarehouseManager
    {
        private CdsOfflineImportDeclarationViewObject m_ViewObject;
        private readonly ISequoiaEntityLookupService m_LookupService;

        public OliImportDeclarationWarehouseManager(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        public void ManageViewObject(CdsOfflineImportDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;

            // Removing before adding means repeat calls with the same view object still leave a
            // single subscription, so the handler never runs twice per change.
            m_ViewObject.PropertyChanged -= WarehouseChangedHandler;
            m_ViewObject.PropertyChanged += WarehouseChangedHandler;
        }

        private void WarehouseChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            // Other property changes are ignored, including the ones this class causes by setting
            // SelectedWarehouseSite.
            if (e.PropertyName.Equals("WarehouseAuthorisation"))
                SetWarehouseSites();
        }

        private void SetWarehouseSites()
        {
            // A null or empty authorisation clears both the list and the selection without
            // querying the lookup service.
            if (string.IsNullOrEmpty(m_ViewObject.WarehouseAuthorisation))
            {
                m_ViewObject.SetAvailableWarehouseSites(new List<IWarehouseSiteLookup>());
                m_ViewObject.SelectedWarehouseSite = null;
                return;
            }

            m_ViewObject.SetAvailableWarehouseSites(GetWarehouseSitesForWarehouseAuthorisation(m_ViewObject.WarehouseAuthorisation));
            // With one matching site it is selected at once; with zero or with two or more the
            // selection is null and the user must choose.
            m_ViewObject.SelectedWarehouseSite = m_ViewObject.AvailableWarehouseSites.Count == 1 ? m_ViewObject.AvailableWarehouseSites.First() : null;
        }


        private List<IWarehouseSiteLookup> GetWarehouseSitesForWarehouseAuthorisation(string warehouseIdentityWarehouseAuthorisation)
        {
            // A site matches when its ActiveFromDate is on or before today and its ActiveToDate is
            // either missing or on or after today, so an open-ended site stays active.
            var sitesForWarehouse = m_LookupService.Lookup(typeof(IWarehouseSiteLookup), new SequoiaQuery(string.Format("WarehouseAuthorisation = '{0}' AND ", EscapeQueryLiteral(warehouseIdentityWarehouseAuthorisation)) +
                                                                                           string.Format("ActiveFromDate <= '{0}' AND (ActiveToDate IS NULL OR ActiveToDate >= '{1}')",
                                                                                                         DateTime.Now.Date, DateTime.Now.Date)));

            // A null lookup result is passed on as null rather than as an empty list.
            return sitesForWarehouse == null ? null : sitesForWarehouse.Cast<IWarehouseSiteLookup>().ToList();
        }

        private static string EscapeQueryLiteral(string value)
        {
            // Doubles each single quote so the value stays inside its quoted literal, for example
            // AB'C becomes AB''C.
            return value == null ? null : value.Replace("'", "''");
        }

        public void TearDown()
        {
            // Guards against TearDown being called before ManageViewObject.
            if (m_ViewObject != null)
                m_ViewObject.PropertyChanged -= WarehouseChangedHandler;
        }
    }
}
