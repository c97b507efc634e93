/*
 * Builds local reference numbers from a per-organisation prefix, today's date and a serial number.
 * The prefix is fetched once from the user service, then cached behind double-checked locking. As
 * an example, an organisation named "Ab c" with serial 42 and no override produces "ABC", then two
 * Id characters, then yyMMdd, then "000000042".
 */
using System;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;

namespace CYRETIX.Sequoia.IcsDeclarationBuilderService
{
  public class IcsLocalReferenceManager : IIcsLocalReferenceManager
  {
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    private readonly IUserServiceClient m_UserServiceClient;
    /// <summary>
    /// Cached prefix; empty until the first LRN is requested.
    /// </summary>
    private string m_GloabllyUniqueLrnPrefix;
    private readonly object m_LrnPrefixLockObject = new object();

    public IcsLocalReferenceManager(IServiceClientFactory serviceClientFactory)
    {
      m_UserServiceClient = serviceClientFactory.GetServiceClient<IUserServiceClient>();
    }

    public string GetLocalReferenceNumber(int? lrnSerialNumber, string lrnOverride)
    {
      string localReferenceNumber;

      // The override is used only when it is exactly three characters long; any other value falls
      // back to a nine-digit serial. Both branches produce a serial part nine characters long when
      // the serial fits its padding.
      if (!string.IsNullOrEmpty(lrnOverride) && (lrnOverride.Length == 3))
      {
        Logger.Debug(x => x.Message("Constructing LRN with LRN override: [{0}]", lrnOverride));
        // A null serial prints as an empty string, so it pads to all zeros. PadLeft never
        // truncates, so a serial longer than the padding lengthens the LRN.
        localReferenceNumber = string.Concat(string.Format("{0}{1:yyMMdd}", GetGloballyUniqueLrnPrefix(), DateTime.Now), lrnOverride.Substring(0, 3), string.Format("{0}", lrnSerialNumber.ToString().PadLeft(6, '0')));
      }
      else
      {
        Logger.Debug(x => x.Message("Constructing LRN without LRN override"));
        localReferenceNumber = string.Concat(string.Format("{0}{1:yyMMdd}", GetGloballyUniqueLrnPrefix(), DateTime.Now), string.Format("{0}", lrnSerialNumber.ToString().PadLeft(9, '0')));
      }

      Logger.Debug(x => x.Message("The generated LRN is: [{0}]", localReferenceNumber));
      return localReferenceNumber;
    }

    private string GetGloballyUniqueLrnPrefix()
    {
      if (!string.IsNullOrEmpty(m_GloabllyUniqueLrnPrefix))
      {
        return m_GloabllyUniqueLrnPrefix;
      }

      // Checked a second time inside the lock so that only one thread calls the user service.
      lock (m_LrnPrefixLockObject)
      {
        if (!string.IsNullOrEmpty(m_GloabllyUniqueLrnPrefix))
        {
          return m_GloabllyUniqueLrnPrefix;
        }

        var organisation = m_UserServiceClient.GetOrganisation();

        var sb = new StringBuilder();
        // The name is stripped of spaces and padded with 'X', so it always yields exactly three
        // characters. For example, "Ab" becomes "ABX".
        sb.Append(organisation.OrganisationName.Replace(" ", "").PadRight(3, 'X').Substring(0, 3).ToUpper());
        // Requires the Id's string form to have at least two characters, or Substring throws.
        sb.Append(organisation.Id.ToString().Substring(0, 2).ToUpper());
        m_GloabllyUniqueLrnPrefix = sb.ToString();
      }

      return m_GloabllyUniqueLrnPrefix;
    }
  }
}
