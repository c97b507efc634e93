namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message057
{
    
    /// <summary>
    /// 057 detail view that takes its I057 presenter and declares TearDown, without asynchronous
    /// support.
    /// </summary>
    public interface I057CtcMessageDetailView : ICtcMessageDetailView
    {
        void SetPresenter(I057CtcMessageDetailPresenter presenter);

        void TearDown();
    }
}
