/*
 * Keeps the declaration's warehouse site choices and supervising office in step with its
 * WarehouseIdentity, for import declaration types only. Clearing the identity empties the site
 * list and clears the selected site and supervising office. Setting it loads the sites active
 * today for that authorisation and reads the supervising office from the premises lookup. Manage
 * must come before TearDown, which removes the subscription.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class WarehouseChangedManager : IWarehouseChangedManager
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private CdsDeclarationViewObject m_ViewObject;
        private readonly ISequoiaEntityLookupService m_LookupService;

        public WarehouseChangedManager(ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
        }

        public void Manage(CdsDeclarationViewObject viewObject)
        {
            // The view object is stored before the type check, so TearDown still performs its
            // removal for non-import declarations that never subscribed.
            m_ViewObject = viewObject;
            if (!CdsDeclarationTypeFunctions.IsDeclarationImportType(m_ViewObject.InternalDeclarationType.Id))
            {
                return;
            }

            m_ViewObject.PropertyChanged += WarehouseChangedHandler;
        }

        private void WarehouseChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "WarehouseIdentity")
            {
                return;
            }

            if (string.IsNullOrEmpty(m_ViewObject.WarehouseIdentity))
            {
                RemoveValuesFromRelatedWarehousePropertiesWhenWarehouseIdentityUnset();
                return;
            }

            SetAvailableWarehouseSite();
            SetSupervisingOffice();
        }

        private void RemoveValuesFromRelatedWarehousePropertiesWhenWarehouseIdentityUnset()
        {
            m_ViewObject.SetAvailableWarehouseSites(new List<IWarehouseSiteLookup>());
            m_ViewObject.SelectedWarehouseSite = null;
            m_ViewObject.SupervisingOffice = null;
        }

        private void SetSupervisingOffice()
        {
            var warehouse = m_LookupService.GetSingleLookup<IWarehousePremisesLookup>("Code = '{0}'", m_ViewObject.WarehouseIdentity);

            // A missing premises lookup or empty office code returns early, leaving any previous
            // SupervisingOffice value in place rather than clearing it.
            string supervisingOfficeCode = warehouse?.CdsSupervisingOfficeCode;
            if (string.IsNullOrEmpty(supervisingOfficeCode))
            {
                return;
            }

            m_ViewObject.SupervisingOffice = supervisingOfficeCode;
        }
        
        private void SetAvailableWarehouseSite()
        {
            m_ViewObject.SetAvailableWarehouseSites(GetWarehouseSitesForWarehouseAuthorisation(m_ViewObject.WarehouseIdentity));
            // A site is preselected only when exactly one is available; for example, three active
            // sites leave SelectedWarehouseSite null for the user to choose.
            m_ViewObject.SelectedWarehouseSite = m_ViewObject.AvailableWarehouseSites.Count == 1 ? m_ViewObject.AvailableWarehouseSites.First() : null;
        }

        private List<IWarehouseSiteLookup> GetWarehouseSitesForWarehouseAuthorisation(string warehouseIdentityWarehouseAuthorisation)
        {
            // Sites qualify when ActiveFromDate is on or before today and ActiveToDate is empty or
            // on or after today, so a site whose ActiveToDate was yesterday is left out.
            var lookups = m_LookupService.Lookup(typeof(IWarehouseSiteLookup), new SequoiaQuery($"WarehouseAuthorisation = '{warehouseIdentityWarehouseAuthorisation}' AND " + $"ActiveFromDate <= '{System.DateTime.Now.Date}' AND (ActiveToDate IS NULL OR ActiveToDate >= '{System.DateTime.Now.Date}')"));
            // A null lookup result passes through as null rather than becoming an empty list.
            return lookups?.Cast<IWarehouseSiteLookup>().ToList();
        }


        public void TearDown()
        {
            if (m_ViewObject == null)
            {
                return;
            }

            m_ViewObject.PropertyChanged -= WarehouseChangedHandler;
        }
    }
}
