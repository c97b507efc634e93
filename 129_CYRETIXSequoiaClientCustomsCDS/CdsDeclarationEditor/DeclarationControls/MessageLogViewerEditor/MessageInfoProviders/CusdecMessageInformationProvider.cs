/*
 * Provides one information provider per CDS message type, all sharing one base class. SetMessage
 * stores a message. The first call to GetMessageDetailView resolves a detail presenter from the
 * Unity container, using the message's MessageType as the registration name, and hands it the
 * message. The presenter is then cached, and later calls return its view. SetMessage must
 * therefore come before the first GetMessageDetailView. Every subclass only forwards the container
 * to the base, so they all behave the same and differ only in type.
 */
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor.MessageInfoProviders
{
    public class MessageInformationProviderBase
    {
        /// <summary>
        /// Created lazily and reused for every later view request, and stays null until a presenter
        /// has been resolved.
        /// </summary>
        private CdsMessage.ICdsMessageDetailPresenter m_MessageDetailPresenter;
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// The private setter means the message can only change through SetMessage.
        /// </summary>
        public Common.Domain.Entities.Cds.ICdsMessage Message { get; private set; }

        public MessageInformationProviderBase(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// A message set after the view has been built does not reach the cached presenter, which
        /// keeps the message it was first given.
        /// </summary>
        public virtual void SetMessage(Common.Domain.Entities.Cds.ICdsMessage message)
        {
            Message = message;
        }

        /// <summary>
        /// Returns null when resolving or initialising the presenter throws. If Resolve succeeds
        /// but SetMessage fails, the presenter is already stored, so the next call skips the try
        /// block and returns its view.
        /// </summary>
        public virtual CdsMessage.ICdsMessageDetailView GetMessageDetailView()
        {
            if (m_MessageDetailPresenter == null)
            {
                try
                {
                    // A null Message makes this line throw, and the catch below turns that into a
                    // null view.
                    m_MessageDetailPresenter = m_UnityContainer.Resolve<CdsMessage.ICdsMessageDetailPresenter>(Message.MessageType);
                    m_MessageDetailPresenter.SetMessage(Message);
                }
                catch (System.Exception)
                {
                    // Any exception is swallowed, so callers must treat null as no detail view
                    // being available.
                    return null;
                }
            }
            return m_MessageDetailPresenter.View;
        }

        /// <summary>
        /// Does nothing if no presenter was ever created. The field is not cleared, so a later
        /// GetMessageDetailView call returns the view of the torn-down presenter.
        /// </summary>
        public void TearDown()
        {
            if (m_MessageDetailPresenter != null)
                m_MessageDetailPresenter.TearDown();
        }
    }

    /// <summary>
    /// Like each class below, this declares only a constructor passing the container to the base,
    /// so all its behaviour, presenter lookup included, comes from MessageInformationProviderBase.
    /// </summary>
    public class CusdecMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public CusdecMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    public class CleMessageInformationProvider :  MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public CleMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    public class GerMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public GerMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    public class ExtMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public ExtMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    public class EogMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public EogMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    public class CprMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public CprMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    public class CpiMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public CpiMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    /// <summary>
    /// Has no fallback logic of its own and resolves its presenter by the message's MessageType
    /// exactly as the other providers do.
    /// </summary>
    public class UnknownMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public UnknownMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    public class ReqMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public ReqMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    public class TaxMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public TaxMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    public class InvMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public InvMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    public class RogMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public RogMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    public class DocMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public DocMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    public class IncMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public IncMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    public class CtlMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public CtlMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    public class RejMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public RejMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    public class RcvMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public RcvMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }

    /// <summary>
    /// Like the others, it meets ICdsMessageInformationProvider only through members inherited from
    /// the base, since it declares none of its own.
    /// </summary>
    public class AccMessageInformationProvider : MessageInformationProviderBase, CdsMessage.ICdsMessageInformationProvider
    {
        public AccMessageInformationProvider(IUnityContainer unityContainer) : base(unityContainer)
        {
        }
    }
}
