/*
 * Base for the message information providers. Initialise stores a message summary and its related
 * entity. GetMessageDetailView then resolves a detail presenter from the Unity container once,
 * initialises it with that entity and returns its view, and TearDown releases the presenter.
 * Initialise must come before GetMessageDetailView, which reads Message.MessageType.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using Microsoft.Practices.Unity;
using ICtcMessageSummary = CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcMessageSummary;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class CtcMessageInformationProviderBase
    {
        private readonly IUnityContainer m_UnityContainer;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public CtcMessageInformationProviderBase(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public ICtcMessageSummary Message { get; private set; }

        private ICtcMessageDetailPresenter m_MessageDetailPresenter;
        private ISequoiaEntity m_RelatedSequoiaEntity;

        public virtual void Initialise(ICtcMessageSummary message, ISequoiaEntity sequoiaEntity)
        {
            m_RelatedSequoiaEntity = sequoiaEntity;
            Message = message;
        }

        /// <summary>
        /// The first call caches the presenter, so later calls, even after a new Initialise, return
        /// the same view without resolving again.
        /// </summary>
        public virtual ICtcMessageDetailView GetMessageDetailView()
        {
            if (m_MessageDetailPresenter != null) return m_MessageDetailPresenter.View;
            try
            {
                // The message type is used as the named registration; if nothing is registered
                // under it, the TEMP registration is resolved instead.
                bool canResolve = m_UnityContainer.CanResolve<ICtcMessageDetailPresenter>(Message.MessageType);
	            m_MessageDetailPresenter = m_UnityContainer.Resolve<ICtcMessageDetailPresenter>(canResolve ? Message.MessageType : "TEMP", new ResolverOverride[0]);
                

                // Only a declaration, arrival or unloading-remarks entity initialises the
                // presenter. Any other entity, or null, leaves the presenter uninitialised, yet
                // its view is still returned.
                switch (m_RelatedSequoiaEntity) 
                {
                    case ICtcDeclaration ctcDeclaration:
	                    m_MessageDetailPresenter.Initialise(Message, ctcDeclaration);
		                break;

					case ICtcArrival ctcArrival:
	                    m_MessageDetailPresenter.Initialise(Message, ctcArrival);
	                    break; 

                    case ICtcUnloadingRemarks ctcUnloadingRemarks:
	                    m_MessageDetailPresenter.Initialise(Message, ctcUnloadingRemarks);
	                    break; 
						
                }
            }
            catch(Exception e)
            {
                // Logged with the message type, then rethrown. If Resolve had already succeeded,
                // the field keeps the presenter, so the next call returns its view directly.
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to get the message detail presenter for message type {0}", Message.MessageType).Exception(e));
                throw;
            }

            return m_MessageDetailPresenter.View;
        }

        /// <summary>
        /// Does nothing if no view was ever requested; the cached presenter stays in the field
        /// after teardown.
        /// </summary>
        public void TearDown()
        {
            m_MessageDetailPresenter?.TearDown();
        }
    }
}
