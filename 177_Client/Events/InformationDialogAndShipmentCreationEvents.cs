// Written for the build: the events the core module's controller (046 CoreModuleController) subscribes to: a module asks for an
// information dialog (CDS modules), asks to close one by its view name, or asks for a shipment of a named type to be created (export,
// TorroVik), which the controller hands to the IShipmentCreatorFactory. Members are those the publishers set and the controller reads.
// Also the events by which modules ask the core module to open a shipment or a consolidation, to create a shipment for a job, or to
// refresh the client cache of an entity type (the controller's handlers take a Shipment, a consolidation as object, a JobHeader and a Type).
using System;
using System.Drawing;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Events
{
    public class ShowInformationDialogEventArgs
    {
        public ShowInformationDialogEventArgs(string caption, string title, string content, Size formSize)
            : this(caption, title, content, formSize, null)
        {
        }

        public ShowInformationDialogEventArgs(string caption, string title, string content, Size formSize, string skinName)
        {
            InformationDialogBoxCaption = caption;
            InformationDialogBoxTitle = title;
            InformationDialogBoxContent = content;
            InformationDialogBoxFormSize = formSize;
            SkinName = skinName;
        }

        public string InformationDialogBoxCaption { get; set; }
        public string InformationDialogBoxTitle { get; set; }
        public string InformationDialogBoxContent { get; set; }
        public Size InformationDialogBoxFormSize { get; set; }
        public string SkinName { get; set; }
    }

    public class ShowInformationDialogEvent : CompositeEvent<ShowInformationDialogEventArgs>
    {
    }

    public class CloseInformationDialogEventArgs
    {
        public string ViewName { get; set; }
    }

    public class CloseInformationDialogEvent : CompositeEvent<CloseInformationDialogEventArgs>
    {
    }

    public class CreateShipmentFromShipmentTypeEventArgs
    {
        public string ShipmentType { get; set; }
        public object AssociatedEntity { get; set; }
    }

    public class CreateShipmentFromShipmentTypeEvent : CompositeEvent<CreateShipmentFromShipmentTypeEventArgs>
    {
    }

    public class OpenShipmentEvent : CompositeEvent<Shipment>
    {
    }

    public class OpenConsolidationEvent : CompositeEvent<object>
    {
    }

    public class CreateShipmentEvent : CompositeEvent<JobHeader>
    {
    }

    public class UpdateCacheEvent : CompositeEvent<Type>
    {
    }
}
