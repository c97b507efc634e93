using System;

namespace CYRETIX.Sequoia.Reporting.PrintService
{
    /// <summary>
    /// this defines all events that occur during print processing tasks.  Any implementor must support all these events.
    /// </summary>
    public interface IPrintEvents
    {
        event EventHandler<PrintingEventArgs> Printing;
        event EventHandler<PrintingErrorEventArgs> PrintingError;
        event EventHandler<PrintedEventArgs> Printed;

        event EventHandler<PrintJobArrivedEventArgs> PrintJobArrived;

        event EventHandler Connecting;
        event EventHandler SubscriptionServiceConnected;
        event EventHandler SubscriptionServiceDisconnected;
    }
}
