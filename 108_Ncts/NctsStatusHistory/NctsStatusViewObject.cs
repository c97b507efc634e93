/*
 * A read-only wrapper around a status lookup entity. ToString returns the description, so list
 * controls that show items by their text display the description.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Ncts.NctsStatusHistory
{
  public class NctsStatusViewObject
  {
    private readonly INctsStatusLookup m_StatusLookup;

    public INctsStatusLookup WrappedEntity
    {
      get { return m_StatusLookup; }
    }

    public string Description
    {
      get
      {
        return m_StatusLookup.Description;
      }
    }

    public NctsStatusViewObject(INctsStatusLookup statusLookup)
    {
      m_StatusLookup = statusLookup;
    }

    public override string ToString()
    {
      return m_StatusLookup.Description;
    }
  }
}
