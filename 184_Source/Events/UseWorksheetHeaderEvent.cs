/*
 * Composite event with the selection-flag payload. It declares no members of its own.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.Events
{
  public class UseWorksheetHeaderEvent : CompositeEvent<CheckEditStatusEventPayload>
  {
    
  }
}
