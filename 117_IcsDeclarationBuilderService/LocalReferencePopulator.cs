/*
 * Sets a declaration's local reference number as one declaration populator step. It takes the next
 * serial number from the reference data service under a fixed key. It then hands that number,
 * together with an application setting, to the local reference manager, which produces the final
 * value. The reference data client is created on first use and kept for later calls.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
using System.Collections.Generic;
using System.Reflection;

namespace CYRETIX.Sequoia.IcsDeclarationBuilderService
{
	using Properties;

	public class LocalReferencePopulator : IIcsDeclarationPopulator
  {

    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    private readonly IServiceClientFactory m_ServiceClientFactory;

    private IReferenceDataServiceClient m_ReferenceDataServiceClient;

    private readonly IIcsLocalReferenceManager m_LocalReferenceManager;

    /// <summary>
    /// Fixed at 1 for every instance.
    /// </summary>
    public int Priority
    {
      get { return 1; }
    }

    private IReferenceDataServiceClient ReferenceDataServiceClient
    {
      // Creates the client through the factory on first access and returns the cached instance
      // afterwards.
      get { return m_ReferenceDataServiceClient ?? (m_ReferenceDataServiceClient = m_ServiceClientFactory.GetServiceClient<IReferenceDataServiceClient>()); }
    }

    public LocalReferencePopulator(IServiceClientFactory serviceClientFactory, IIcsLocalReferenceManager localReferenceManager)
    {
      m_ServiceClientFactory = serviceClientFactory;
      m_LocalReferenceManager = localReferenceManager;
      m_ServiceClientFactory = serviceClientFactory;
    }

    public void PopulateDeclaration(IIcsDeclaration declaration, IList<IEntityIdentifier> relatedIdentifiers)
    {
      Logger.Debug(x => x.Message("Initialising ICS declaration"));
      // Replaces any existing local reference number, so each call draws a new serial number.
      declaration.LocalReferenceNumber = GetNextIcsLocalReferenceNumber();
    }

    private string GetNextIcsLocalReferenceNumber()
    {
      Logger.Info(x => x.Message("Calling a method to get Local Reference Number"));
      // Each call takes the next value of the sequence stored under this key.
      var nextIcsLocalReferenceNumber = ReferenceDataServiceClient.GetNextNumberByKey(@"serial:\\icsDeclaration\lrn");
      // Passes the configured three-character override setting along with the serial number; the
      // manager combines the two into the returned string.
      return m_LocalReferenceManager.GetLocalReferenceNumber(nextIcsLocalReferenceNumber, Settings.Default.ThreeCharacterIcsLocalReferenceNumberOverride);
    }
  }
}
