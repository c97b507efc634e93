using CYRETIX.Common.Logging;
using Microsoft.Practices.Unity;
using System.Reflection;

namespace CYRETIX.Sequoia.Mpe.Exports.Factories.ExportNotificationProcessor
{
    public class ExportMessageNotificationProcessorFactory : IExportMessageNotificationProcessorFactory
    {
        #region Constants...
        // Create a logger for use in this class
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Fields...
        /// <summary>
		/// Declare the unity container we will use to build instances of export notification processors
		/// </summary>
        private readonly IUnityContainer m_UnityContainer;

        #endregion

        #region Constructors

        /// <summary>
		/// Constructor which has all its dependencies injected.
		/// </summary>
		/// <param name="unityContainer">The unity container used to instantiate the export notification processors.</param>
		public ExportMessageNotificationProcessorFactory(IUnityContainer unityContainer)
        {
            // Store off the unity container into a member variable
            m_UnityContainer = unityContainer;
        }

        #endregion
        #region Public methods...

        /// <summary>
        /// Gets an instance of IExportMessageNotificationProcessor. 
        /// </summary>
        /// <param name="responseType"></param>
        /// <returns>Returns the processor registered for the response type</returns>
        public IExportMessageNotificationProcessor GetProcessor(string responseType)
        {
            Logger.Debug(x => x.Message("Invoking unity container to resolve ExportMessageNotificationProcessor for response type: [{0}]",responseType));

            return m_UnityContainer.Resolve<IExportMessageNotificationProcessor>(responseType);
        }
        #endregion
    }
}
