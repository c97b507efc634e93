// Written for the build: the event that asks the export module (010 ExportModuleController) to open the air waybill editor of a
// shipment or consolidation (published by 010's air export shipment and consolidation editors), with the request they fill;
// and the event a saved job is announced by (010's air export shipment editor refreshes its shipment on it).
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Events
{
    public class OpenAirWaybillRequest
    {
        public IEntityIdentifier EntityIdentifier { get; set; }
        public AirWaybillType AirWaybillType { get; set; }
    }

    public class OpenAirWaybillEvent : CompositeEvent<OpenAirWaybillRequest>
    {
    }

    public class JobSavedEvent : CompositeEvent<IEntityIdentifier>
    {
    }
}
