// Written for the build: the base of the client modules' asynchronous views under the name they use
// (CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views.BaseAsynchronousDataView): the client core's
// BaseAsynchronousProgressReportDataView (177, Views/BaseAsynchronousDataView.cs), which holds the busy and error views.
// A view made without the container has none to resolve its busy and error views from.
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views
{
    public class BaseAsynchronousDataView : BaseAsynchronousProgressReportDataView
    {
        public BaseAsynchronousDataView() : base(null)
        {
        }

        public BaseAsynchronousDataView(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
