/*
 * Setup binds to one view object for CPC code defaulting; TearDown is the matching release.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor
{
  public interface IOliDeclarationCpcCodeDefaulter
  {
    void Setup(OliDeclarationViewObject viewObjectToManage);

    void TearDown();
  }
}
