/*
 * Declares event types for the composite event aggregator. Each empty subclass only gives a
 * distinct event identity with its payload type: object collections, report arguments, a template
 * type or a single object.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Customs.UK.Events
{
    public class CreateFsdDeclarationEvent : CompositeEvent<IEnumerable<object>>
    {
    }

    public class NewFsdDeclarationEvent : CompositeEvent<IEnumerable<object>>
    {
    }

    public class PrintDutyVatReportEvent : CompositeEvent<IReportNotificationArgs>
    {
    }

    public class NewTemplateEvent : CompositeEvent<TemplateType>
    {
    }

    public class OpenDeclarationEvent : CompositeEvent<object>
    {
    }
}
