using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Tariff.Common;

namespace CYRETIX.Sequoia.CustomsTariffService
{
	#region Using Directives

	#endregion

	public class CustomsTariffServiceUpdaterExtension : System.ServiceModel.IExtension<System.ServiceModel.ServiceHostBase>
	{
		#region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomsTariffServiceUpdaterExtension"/> class.
        /// </summary>
        /// <param name="tariffUpdater">The tariff updater.</param>
        public CustomsTariffServiceUpdaterExtension(ITariffUpdater tariffUpdater)
		{
            this.m_TariffUpdater = tariffUpdater;
		}

		#endregion

		#region IExtension<ServiceHostBase> Members

		/// <summary>
		///         Initializes the attachment
		/// </summary>
		/// <param name="owner"></param>
		public void Attach(System.ServiceModel.ServiceHostBase owner)
		{
            // Request that the Tariff Updater start
            Logger.Info("CustomsTariffServiceUpdaterExtension attached");
            m_TariffUpdater.Start(false);
		}

		public void Detach(System.ServiceModel.ServiceHostBase owner)
		{
            // Stop the Tariff Updater
            Logger.Info("CustomsTariffServiceUpdaterExtension detached");
            m_TariffUpdater.Stop();
		}

		#endregion

		#region Fields

        /// <summary>
        /// Instance of the logger service.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ITariffUpdater m_TariffUpdater;
		#endregion
    }
}
