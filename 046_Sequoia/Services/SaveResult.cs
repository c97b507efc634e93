/*
 * Collects the error messages from a save attempt and reports it as saved only when no message was
 * ever added through AddErrorMessage.
 */
namespace CYRETIX.Sequoia.Client.Core.Services
{
  using System.Collections.Generic;
  using System.Linq;

  public class SaveResult : ISaveResult
  {
    #region Member Fields

    /// <summary>
    /// Defines the list of error messages.
    /// </summary>
    private readonly List<string> m_ErrorMessages = new List<string>();

    #endregion Member Fields
    #region Properties impelement Interface

    public bool Saved
    {
      get
      {
        // Worked out on each read, so a single added message makes Saved false, even when that
        // message is null or empty.
        return !m_ErrorMessages.Any();
      }
    }

    public IEnumerable<string> ErrorMessages
    {
      get
      {
        return m_ErrorMessages;
      }
    }

    #endregion Properties impelement Interface

    #region Methods

    public void AddErrorMessage(string errorMessage)
    {
      m_ErrorMessages.Add(errorMessage);
    }

    #endregion Methods
  }
}
