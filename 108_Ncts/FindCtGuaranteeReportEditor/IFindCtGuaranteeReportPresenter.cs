namespace CYRETIX.Sequoia.Client.Ncts.FindCtGuaranteeReportEditor {
  using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
  using CYRETIX.Sequoia.Composite.WinForms.Events;
  using CYRETIX.Sequoia.Composite.WinForms.Views;
  using CYRETIX.Sequoia.Controls.WinForms;
  using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
  using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;

  /// <summary>
  /// The presenter for guarantee report.
  /// </summary>
  public interface IFindCtGuaranteeReportPresenter {
    /// <summary>
    /// Gets the view for display
    /// </summary>
    IQuerySplitViewControl<IFindCtGuaranteeReportPresenter> View { get; }

    /// <summary>
    /// Gets or sets the open parent command.
    /// </summary>
    ICommand OpenParentCommand { get; set; }

    /// <summary>
    /// Gets the search command.
    /// </summary>
    ICommand SearchCommand { get; }

    /// <summary>
    /// Command to cancel the fetch
    /// </summary>
    ICommand StopCommand { get; set; }

    /// <summary>
    /// Initialises the view model
    /// </summary>
    void Initialise();
  }
}
