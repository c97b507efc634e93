/*
 * Tax line selector view that takes a presenter, validates, and hosts a control passed as object.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.SelectTaxlines
{
  public interface ITaxlinesSelectorView
  {
    void SetPresenter(ITaxlinesSelectorPresenter presenter);
    bool Validate();
    void HostControl(object controlToHost);
  }
}
