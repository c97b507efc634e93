/*
 * Wraps a BarEditItem carrying a RepositoryItemProgressBar editor, so a status bar can show a
 * determinate progress bar. Callers drive its value, width, alignment and title through
 * IProgressBarItemPresenter. The constructor's object initializer attaches the editor, and
 * ShowTitle casts Edit back to RepositoryItemProgressBar, so it relies on that editor staying in
 * place.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls
{
    using DevExpress.XtraBars;

    #region Using Directives


    using DevExpress.XtraEditors.Repository;

    #endregion

    public class ProgressBarItemPresenter : IProgressBarItemPresenter
    {
        #region Member Fields
        private BarEditItem m_ProgressBar;

        #endregion

        #region IProgressBarItemPresenter Members

        public int Value
        {
            // EditValue is unboxed to int, so it must hold an int like the one the setter stores.
            // For example, after Value = 40 the getter returns 40.
            get { return ( int ) m_ProgressBar.EditValue; }
            set { m_ProgressBar.EditValue = value; }
        }

        public int Width
        {
            get { return m_ProgressBar.Width; }
            set { m_ProgressBar.Width = value; }
        }

        public ControlAlignment ControlAlignment
        {
            get
            {
                // Left and Right map one to one; every other alignment reads as Default.
                if ( m_ProgressBar.Alignment == BarItemLinkAlignment.Left )
                {
                    return ControlAlignment.Left;
                }
                if ( m_ProgressBar.Alignment == BarItemLinkAlignment.Right )
                {
                    return ControlAlignment.Right;
                }
                // m_ProgressBar.Alignment == BarItemLinkAlignment.Default
                return ControlAlignment.Default;
            }
            set
            {
                // A value outside Left, Right and Default matches no check, and the alignment
                // keeps its old value.
                if ( value == ControlAlignment.Left )
                {
                    m_ProgressBar.Alignment = BarItemLinkAlignment.Left;
                }
                if ( value == ControlAlignment.Right )
                {
                    m_ProgressBar.Alignment = BarItemLinkAlignment.Right;
                }
                if ( value == ControlAlignment.Default )
                {
                    m_ProgressBar.Alignment = BarItemLinkAlignment.Default;
                }
            }
        }

        public bool ShowTitle
        {
            get { return ( ( RepositoryItemProgressBar ) m_ProgressBar.Edit ).ShowTitle; }
            set { ( ( RepositoryItemProgressBar ) m_ProgressBar.Edit ).ShowTitle = value; }
        }
        #endregion

        /// <summary>
        /// Exposes the edit item itself, typed as its BarItem base.
        /// </summary>
        public BarItem BarItem
        {
            get { return m_ProgressBar; }
        }

        #region Initialization

        public ProgressBarItemPresenter()
        {
            m_ProgressBar
                = new BarEditItem
                      {
                          Edit = new RepositoryItemProgressBar()
                      };
        }
        #endregion
    }
}
