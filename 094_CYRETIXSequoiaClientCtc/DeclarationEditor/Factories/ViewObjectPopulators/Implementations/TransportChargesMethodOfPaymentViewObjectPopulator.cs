/*
 * Sets the transport-charges method of payment on a CTC declaration view object at three levels:
 * the declaration, each house and each item in a house. At every level the selection is copied
 * from that object's own TransportChargesMethodOfPayment property, not from a wrapped entity. It
 * then fetches payment-method lookups valid from before now. Those lookups fill only the
 * declaration-level AvailableMethodsOfPayment list. Any exception is logged and rethrown.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.ViewObjectPopulators.Implementations
{
    internal class TransportChargesMethodOfPaymentViewObjectPopulator : IViewObjectPopulator
    {
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
                MethodInfo.GetCurrentMethod().DeclaringType);

        public TransportChargesMethodOfPaymentViewObjectPopulator(ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
        }

        public void PopulateViewObject(CtcDeclarationViewObject viewObject)
        {
            try
            {
                // A null or empty value at any level leaves that level's selection unchanged.
                if (!string.IsNullOrEmpty(viewObject.TransportChargesMethodOfPayment))
                {
                    viewObject.SelectedTransportChargesMethodsOfPayment = viewObject.TransportChargesMethodOfPayment;
                }
                // Each house gets only its selection here. No available list is filled at house or
                // item level.
                foreach (var house in viewObject.Houses)
                {
                    if (!string.IsNullOrEmpty(house.TransportChargesMethodOfPayment))
                    {
                        house.SelectedTransportChargesMethodsOfPayment = house.TransportChargesMethodOfPayment;
                    }

                    // Items are handled inside their house, so every item of every house is
                    // visited once.
                    foreach (var item in house.Items)
                    {
                        if (!string.IsNullOrEmpty(item.TransportChargesMethodOfPayment))
                        {
                            item.SelectedTransportChargesMethodsOfPayment = item.TransportChargesMethodOfPayment;
                        }
                    }
                }

                Logger.Debug(x => x.Message("About to invoke LookupService to GetCtcTransportChargesMethodOfPaymentLookups"));

                // The lookup runs after all selections are set, so a lookup failure comes after
                // those assignments.
                var chargesMethodOfPaymentLookups =
                    (from ICtcTransportChargesMethodOfPaymentLookup x in
                         m_SequoiaEntityLookupService.Lookup(
                             typeof(ICtcTransportChargesMethodOfPaymentLookup),
                             new SequoiaQuery(string.Format("ValidFrom < '{0}'", DateTime.Now)))
                     select x);

                foreach (
                    var chargesMethodsOfPaymentLookups in chargesMethodOfPaymentLookups)
                {
                    // Entries are appended to the existing list, so calling this again doubles
                    // them.
                    viewObject.AvailableMethodsOfPayment.Add(
                        new TransportChargesMethodOfPaymentViewObject(chargesMethodsOfPaymentLookups.Code,
                            chargesMethodsOfPaymentLookups.Description));
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when Invoking SequoiaEntityLookupService to fetch GetCtcTransportChargesMethodOfPayment values")
                    .Exception(e));

                // The exception is rethrown unchanged, so the caller still sees it after it is
                // logged.
                throw;
            }

        }
    }

}
