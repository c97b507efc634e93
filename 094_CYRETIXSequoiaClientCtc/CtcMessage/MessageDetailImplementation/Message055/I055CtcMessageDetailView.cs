namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message055
{

    /// <summary>
    /// 055 detail view that takes its I055 presenter and adds its own TearDown step.
    /// </summary>
    public interface I055CtcMessageDetailView : ICtcMessageDetailView
    {
        void SetPresenter(I055CtcMessageDetailPresenter presenter);

        void TearDown();
    }
}
