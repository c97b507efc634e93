namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message056
{

    /// <summary>
    /// 056 detail view that takes its I056 presenter and declares its own TearDown step.
    /// </summary>
    public interface I056CtcMessageDetailView : ICtcMessageDetailView
    {
        void SetPresenter(I056CtcMessageDetailPresenter presenter);

        void TearDown();
    }
}
