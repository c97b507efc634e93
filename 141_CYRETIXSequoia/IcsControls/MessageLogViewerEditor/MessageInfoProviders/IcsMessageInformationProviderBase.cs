/*
 * Base for message information providers: it keeps a message and its related entity, then lazily
 * resolves a detail presenter from Unity and returns its view. Initialise must run before
 * GetMessageDetailView, which reads Message.MessageName. The presenter is created once and reused;
 * TearDown releases it if one exists.
 */
using CYRETIX.Sequoia.Client.Ics.IcsMessage;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using Microsoft.Practices.Unity;
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;

namespace CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class IcsMessageInformationProviderBase
    {
        private readonly IUnityContainer m_UnityContainer;
        private IIcsMessageDetailPresenter m_MessageDetailPresenter;
        private ISequoiaEntity m_RelatedSequoiaEntity;

        public IIcsMessageSummary Message { get; private set; }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public IcsMessageInformationProviderBase(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        public virtual void Initialise(IIcsMessageSummary message, ISequoiaEntity sequoiaEntity)
        {
            m_RelatedSequoiaEntity = sequoiaEntity;
            Message = message;
        }

        public virtual IIcsMessageDetailView GetMessageDetailView()
        {
            // Later calls return the same view without resolving or initialising again.
            if (m_MessageDetailPresenter != null)
            {
                return m_MessageDetailPresenter.View;
            }

            try
            {
                var hasMessageDetailsRequireInitialization = m_UnityContainer.CanResolve<IIcsMessageDetailPresenter>(Message.MessageName);
                // A presenter registered under the message name is used when present; otherwise
                // the registration named "TEMP" is resolved.
                m_MessageDetailPresenter = m_UnityContainer.Resolve<IIcsMessageDetailPresenter>(hasMessageDetailsRequireInitialization ? Message.MessageName : "TEMP");
                var relatedDeclaration = m_RelatedSequoiaEntity as IIcsDeclaration;
                // The presenter is only initialised when the related entity is an IIcsDeclaration;
                // other entities leave it uninitialised.
                if (relatedDeclaration != null)
                    m_MessageDetailPresenter.Initialise(Message, relatedDeclaration);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message($"An unexpected error occurred when attempting to get the message detail presenter for message type {Message.MessageName}").Exception(e));
                // The error is logged and rethrown; if Initialise threw after Resolve succeeded,
                // the field already holds the presenter and the next call returns its view.
                throw;
            }

            return m_MessageDetailPresenter.View;
        }

        public void TearDown()
        {
            m_MessageDetailPresenter?.TearDown();
        }
    }
}
