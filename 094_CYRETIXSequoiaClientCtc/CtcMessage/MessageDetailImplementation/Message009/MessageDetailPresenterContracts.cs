// Written for the build: the presenter contracts that the message detail views of these CTC messages name (the views' SetPresenter);
// like I051CtcMessageDetailPresenter, each is the message detail presenter for its message type.
namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message009
{
    public interface I009CtcMessageDetailPresenter : ICtcMessageDetailPresenter { }
}

namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message025
{
    public interface I025CtcMessageDetailPresenter : ICtcMessageDetailPresenter { }
}

namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message035
{
    public interface I035CtcMessageDetailPresenter : ICtcMessageDetailPresenter { }
}

namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message043
{
    public interface I043CtcMessageDetailPresenter : ICtcMessageDetailPresenter { }
}

namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message060
{
    public interface I060CtcMessageDetailPresenter : ICtcMessageDetailPresenter { }
}

namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message182
{
    public interface I182CtcMessageDetailPresenter : ICtcMessageDetailPresenter { }
}
