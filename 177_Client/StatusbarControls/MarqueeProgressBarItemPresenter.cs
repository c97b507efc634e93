/*
 * Wraps a BarEditItem whose editor is a RepositoryItemMarqueeProgressBar, so a status bar can show
 * a continuously animated progress indicator. Callers control its value, width, alignment, title,
 * format text and whether the animation runs. The constructor assigns the editor, and ShowTitle
 * and Stopped cast Edit back to the marquee type, so they depend on Edit still holding that
 * editor.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls
{
    #region Using Directives

    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors.Repository;

    #endregion

    public class MarqueeProgressBarItemPresenter : IMarqueeProgressBarItemPresenter
    {
        /// <summary>
        /// Built once in the constructor; all properties go straight to this item.
        /// </summary>
        private BarEditItem m_ProgressBar;
        #region IProgressBarItemPresenter Members

        public int Value
        {
            // EditValue is unboxed to int, so it must hold the int stored by the setter. For
            // example, after Value = 30 the getter returns 30.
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
                // Left and Right map one to one; every other alignment, including Default, reads
                // back as Default.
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
                // A value outside the three handled members matches no check, and the alignment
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
            get { return (((RepositoryItemMarqueeProgressBar)m_ProgressBar.Edit)).ShowTitle; }
            set { ( ( RepositoryItemMarqueeProgressBar ) m_ProgressBar.Edit ).ShowTitle = value; }
        }

        public string FormatString
        {
            get { return m_ProgressBar.Edit.EditFormat.FormatString; }
            set
            {
                // Setting the string also switches FormatType to Custom, so the string is applied
                // as a custom pattern.
                m_ProgressBar.Edit.EditFormat.FormatString = value;
                m_ProgressBar.Edit.EditFormat.FormatType = FormatType.Custom;
            }
        }

        public bool Stopped
        {
            get { return ( ( RepositoryItemMarqueeProgressBar ) m_ProgressBar.Edit ).Stopped; }
            set
            {
                ( ( RepositoryItemMarqueeProgressBar ) m_ProgressBar.Edit ).Stopped = value;
                // Decrementing and then incrementing Width leaves the width as it was (150 becomes
                // 149, then 150 again). It does put the item through two width changes right after
                // the Stopped change.
                Width --;
                Width ++;
            }
        }

        public BarItem BarItem
        {
            get { return m_ProgressBar; }
        }

        #region Constructor(s)

        public MarqueeProgressBarItemPresenter()
        {
            m_ProgressBar = new BarEditItem();
            // Edit must be set here, before ShowTitle or Stopped cast it to the marquee editor.
            m_ProgressBar.Edit = new RepositoryItemMarqueeProgressBar();
        }

        #endregion
        #endregion
    }
}
