using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Customs.UK.ItineraryControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using Xunit;
using Recorder = Backend.Tests.ArchivingServiceInterface.CdsDeclarationArchiverTests.Recorder;

namespace Backend.Tests.ClientCustomsUK
{
    public class ItineraryControllerTests
    {
        // A read-only (locked) declaration gets a disabled itinerary grid; an editable one gets an enabled grid
        [Fact]
        public void ReadOnlyDisablesTheItineraryGridAndEditableEnablesIt()
        {
            var enabled = new List<bool>();
            // a grid presenter that records the values its Enabled property is given
            var grid = Recorder.Of<IToolbarGridPresenter<ItineraryViewObject>>(new List<string>(), c =>
            {
                if (c.MethodName == "set_Enabled") enabled.Add((bool)c.GetArg(0));
                return null;
            });
            var controller = new Controller(grid);

            controller.SetReadOnly(true);
            controller.SetReadOnly(false);

            Assert.Equal(new[] { false, true }, enabled);
        }

        private class Controller : ItineraryController
        {
            public Controller(IToolbarGridPresenter<ItineraryViewObject> grid)
                : base(null, null, AnsweringProxy.For<IDelegateCommandFactory>())
            {
                RoutingGridPresenter = grid;
            }
        }
    }
}
