/*
 * Modal confirmation dialog exposing the binding source it displays.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.FecFailures
{
  using System.Windows.Forms;

  public interface IFecConfirmationDialog
  {
    BindingSource DisplayBindingSource { get;  }

    DialogResult ShowDialog();
  }
}
