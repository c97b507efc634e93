namespace CYRETIX.Sequoia.Client.Ctc.CtcMessage.MessageDetailImplementation.Message051
{

    /// <summary>
    /// 051 detail view that takes its presenter and adds TearDown, without
    /// IBaseAsynchronousDataView.
    /// </summary>
    public interface I051CtcMessageDetailView : ICtcMessageDetailView
    {
        void SetPresenter(I051CtcMessageDetailPresenter presenter);

        void TearDown();
    }
}
