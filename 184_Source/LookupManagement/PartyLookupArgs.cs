/*
 * Holds the filter text, the party view object and a manual-lookup flag for one party lookup.
 */
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.LookupManagement
{
  public class PartyLookupArgs
  {
    public string FilterText { get; set; }
    public CdsWorksheetPartyViewObject PartyViewObject { get; set; }

    public bool IsManualLookup { get; set; }
   
  }
}
