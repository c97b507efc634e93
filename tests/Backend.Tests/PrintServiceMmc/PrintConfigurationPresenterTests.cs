/*
 * Checks that the presenter's view can be hosted and points back to it, and that the presenter
 * reports no errors yet saves nothing.
 */
using CYRETIX.Sequoia.Configuration.PanelHost;
using CYRETIX.Sequoia.Reporting.PrintService.Configuration.MmcConfiguration.PrintConfiguration;
using Xunit;

namespace Backend.Tests.PrintServiceMmc
{
    /// <summary>
    /// Shares the collection so it never runs while the settings factory test has printers.config
    /// written.
    /// </summary>
    [Collection("Windows Forms")]
    public class PrintConfigurationPresenterTests
    {
        [Fact]
        public void The_print_configuration_page_is_a_hosted_view_of_its_presenter_and_saves_nothing_without_printers_config()
        {
            var presenter = new PrintConfigurationPresenter();

            // PanelHostView casts each page's control to IMmcHostedView to ask its presenter before the page changes.
            var view = (IMmcHostedView)presenter.View;

            Assert.Same(presenter, view.Presenter);
            Assert.Empty(presenter.GetErrorList());
            Assert.False(presenter.Save());
        }
    }
}
