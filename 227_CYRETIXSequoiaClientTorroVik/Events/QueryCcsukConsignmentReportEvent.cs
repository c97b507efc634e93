/*
 * CompositeEvent whose payload is a ResponseConsignment from the CcsukInventoryQuery business
 * objects, declaring nothing else.
 */
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.TorroVik.Events
{
    public class QueryCcsukConsignmentReportEvent : CompositeEvent<ResponseConsignment>
    {
    }
}
