// Written for the build: the event that opens a stock record (by its stock number) in the customs warehousing module's stock
// record editor; its find, incomplete-stock and removal pages publish it from this namespace, its module controller subscribes.
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Events
{
    public class OpenStockHeaderEvent : CompositeEvent<string>
    {
    }
}
