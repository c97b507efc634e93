/*
 * Declares a single bool-returning call that takes a worksheet reference string.
 */
namespace CYRETIX.Sequoia.Client.Worksheet.Controllers
{
  public interface IFinaliseWorksheetController
  {
    bool ToggleWorksheetFinalisation(string worksheetReference);
  }
}
