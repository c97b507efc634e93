/*
 * Composite event that delivers a ShowCtcDeclarationReportDialogEventPayload to each of its
 * subscribers.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Events
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    public class ShowCtcDeclarationReportsDialogEvent : CompositeEvent<ShowCtcDeclarationReportDialogEventPayload>
	{
	}
}
