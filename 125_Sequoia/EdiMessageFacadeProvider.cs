using Microsoft.Practices.Unity;


namespace CYRETIX.Sequoia.EdiMessages.Translators
{
    /// <summary>
    /// A facade factory responsible for creating message translator
    /// instances of type <typeparamref name="TMessageFacade"/>.
    /// </summary>
    public class EdiMessageFacadeProvider<TMessageFacade, TMessageType> 
        : IMessageFacadeProvider        
            where TMessageFacade : IMessageTranslator
            where TMessageType : IEdiMessage
    {
        private readonly IUnityContainer m_Container;

        /// <summary>
        /// Initializes a new instance of the <see cref="EdiMessageFacadeProvider{TMessageFacade, TMessageType}"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public EdiMessageFacadeProvider(IUnityContainer container)
        {
            m_Container = container;
        }

        /// <summary>
        /// Determines whether the provided <see cref="IEdiMessage"/> instance is of the 
        /// message type handled by this provider.
        /// </summary>
        /// <param name="instance">An instance of an <see cref="IEdiMessage"/> to check.</param>
        /// <returns>True if the instance can be translated; otherwise false.</returns>
        public bool CanTranslate(IEdiMessage instance)
        {
            return instance is TMessageType;
        }

        /// <summary>
        /// Gets an instance of an <see cref="IMessageTranslator"/> configured for the 
        /// provided <see cref="IEdiMessage"/> instance.
        /// </summary>
        /// <param name="instance">An instance of an <see cref="IEdiMessage"/> to translate.</param>
        /// <returns>An instance of an <see cref="IMessageTranslator"/> responsible for translating 
        /// the instance.</returns>
        public IMessageTranslator GetMessageFacade(IEdiMessage instance)
        {
            var translator = m_Container.Resolve<TMessageFacade>();
            translator.Message = instance;
            return translator;
        }
    }
}
