using System;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Customs.UK.EdiMessageViewer
{
    public partial class EdiMessageView : UserControl, IEdiMessageView
    {
        #region Constructor

        public EdiMessageView()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region IViewInfoProvider Members

        public IViewInfo GetViewInfo()
        {
            IViewInfo viewInfo = new ViewInfo();

            // The requested size matches the 680 by 490 designer size, and the minimum of 480 by
            // 400 limits how far the host window can shrink.
            viewInfo.Add("info://requestedSize", new Size(680, 490));
            viewInfo.Add("info://minimumSize", new Size(480, 400));
            viewInfo.Add("info://caption", "Message Viewer");
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://ediMessageViewer");
            return viewInfo;
        }

        #endregion IViewInfoProvider Members

        #region IView Members

        public IEdiMessagePresenter Presenter { get; private set; }

        public void SetPresenter(IEdiMessagePresenter presenter)
        {
            Presenter = presenter;
            // The binding happens here and not in the constructor because the presenter, and so
            // its CloseCommand, is only known at this point.
            SimpleButtonClickCommandBinder.Bind(Presenter.CloseCommand, btnClose);
        }

        #endregion IView Members

        #region Methods

        public void SetViewData(string declarationUcr, string messageContent)
        {
            // Layout is suspended around both updates so the control is laid out once, not after
            // each text change.
            SuspendLayout();
            dblDucr.Text = declarationUcr;
            memMessage.Text = messageContent;
            ResumeLayout();
        }


        #endregion Methods

        #region Responses To User Events

        private void OnBtnCopyClick(object sender, EventArgs e)
        {
            // Copies the memo's text, which is the converted message and not the raw content.
            Clipboard.SetText(memMessage.Text);
        }

        #endregion Responses To User Events
    }
}
