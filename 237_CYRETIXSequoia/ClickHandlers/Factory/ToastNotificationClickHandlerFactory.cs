/*
 * Maps toast click URIs to click handler objects through named registrations in a Unity container.
 * The constructor registers each handler type under the part of a toast URI that comes before any
 * query string. GetHandler later resolves by that same part and hands the parsed query pairs to
 * the resolved wrapper. Every registration happens in the constructor, so it is in place before
 * any lookup on this instance.
 */
namespace CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers.Factory
{
    #region Using Directives

    using System;
    using System.Collections.Generic;

    using CYRETIX.Common.Logging;

    using CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers.Implementations.Cds;
    using CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers.Implementations.Ctc;
    using CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers.Implementations.Ics;
    using CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers.Implementations.ScheduleReportHandler;

    using Microsoft.Practices.Unity;

    #endregion

    /// <summary>
    /// Creates proper click handlers for toast notifications based on the url
    /// </summary>
    public class ToastNotificationClickHandlerFactory : IToastNotificationClickHandlerFactory
    {
        #region Fields

        /// <summary>
        /// Supplied by the caller; the named registrations are added to this container, so they
        /// also exist for other users of it.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(typeof(ToastNotificationClickHandlerFactory));

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The four registration calls use distinct names, so their order among themselves does not
        /// matter.
        /// </summary>
        public ToastNotificationClickHandlerFactory(IUnityContainer unityContainer)
        {
            this.m_UnityContainer = unityContainer;

            this.RegisterCdsHandlers();
            this.RegisterCtcHandlers();
            this.RegisterScheduleReportHandlers();
            this.RegisterIcsHandlers();
        }

        private void RegisterIcsHandlers()
        {
            // The registration name must equal the URI text before '?' exactly for GetHandler to
            // find this handler.
            this.m_UnityContainer.RegisterType<IToastNotificationClickHandlerWrapper, OpenIcsDeclarationHandler>(@"toast://IcsDeclaration/StatusUpdate");
        }

        private void RegisterCdsHandlers()
        {
            this.m_UnityContainer.RegisterType<IToastNotificationClickHandlerWrapper, OpenCdsDeclarationHandler>(@"toast://Cds/OpenDeclaration");
        }

        private void RegisterCtcHandlers()
        {
            // The two Ctc actions share one path and differ only in the last segment, so each
            // needs its own full name.
            this.m_UnityContainer.RegisterType<IToastNotificationClickHandlerWrapper, CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers.Implementations.Cds.CancelCtGuaranteeReportHandler>(@"toast://Ctc/CtGuaranteeReport/Cancel");
            this.m_UnityContainer.RegisterType<IToastNotificationClickHandlerWrapper, DownloadCtGuaranteeReportHandler>(@"toast://Ctc/CtGuaranteeReport/Download");
        }

        private void RegisterScheduleReportHandlers()
        {
            this.m_UnityContainer.RegisterType<IToastNotificationClickHandlerWrapper, DownloadScheduleReportHandler>(@"toast://ScheduleReport/Download");
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the handler based on the processUri
        /// </summary>
        /// <param name="processUri">
        /// The process uri.
        /// </param>
        /// <returns>
        /// The <see cref="IToastNotificationClickHandler"/>.
        /// </returns>
        public IToastNotificationClickHandler GetHandler(string processUri)
        {
            this.m_Logger.Debug(x => x.Message("Getting ToastNotificationClickHandler for Process URI: [{0}]", processUri));
            // Null or empty input returns null without touching the container.
            if (string.IsNullOrEmpty(processUri))
            {
                return null;
            }

            try
            {
                string[] splitUri = processUri.Split('?');
                string actionName = splitUri[0];

                // If resolution fails, the exception goes to the catch below and the caller gets
                // null.
                var clickHandler = this.m_UnityContainer.Resolve<IToastNotificationClickHandlerWrapper>(actionName);

                if (clickHandler == null)
                {
                    this.m_Logger.Warn(x => x.Message("No handler registered for action: [{0}]", actionName));
                    return null;
                }

                // The parameters are set after resolution, so the handler has them only once
                // GetHandler returns it.
                clickHandler.QueryParameters = this.GetQueryParameters(splitUri);
                
                return clickHandler;
            }
            catch
            {
                // Any failure becomes null here without being logged.
                return null;
            }
        }

        #endregion

        #region Methods

        private Dictionary<string, string> GetQueryParameters(string[] splitUri)
        {
            // A URI without '?' yields an empty dictionary, not null.
            if (splitUri.Length < 2)
            {
                return new Dictionary<string, string>();
            }

            string query = splitUri[1];

            this.m_Logger.Debug(x => x.Message("Parsing query: [{0}]", query));
            try
            {
                var dictionary = new Dictionary<string, string>();
                // For example, "id=5&mode=x" gives {id: "5", mode: "x"}; values are not
                // URL-decoded, and in "a=b=c" only "b" is kept.
                foreach (var queryParam in query.Split('&'))
                {
                    var splitParams = queryParam.Split('=');
                    // A pair without '=' makes index 1 throw, and a repeated key makes Add throw;
                    // either one sends control to the catch.
                    dictionary.Add(splitParams[0], splitParams[1]);
                }

                return dictionary;
            }
            catch (Exception ex)
            {
                this.m_Logger.Error(x => x.Message("An error occurred while parsing query: [{0}]", query).Exception(ex));
                // Pairs parsed before the failure are dropped, so the whole query is discarded.
                return new Dictionary<string, string>();
            }
        }

        #endregion
    }
}
