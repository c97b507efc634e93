/*
 * Wraps one DevExpress BarStaticItem that shows plain text in a status bar. Callers set its
 * caption, its width, how the text aligns inside it, and, through ControlAlignment, where the item
 * sits. Every property passes straight through to the item created in the constructor, and BarItem
 * exposes that same item.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls
{
    #region Using Directives

    using System.Drawing;

    using DevExpress.XtraBars;

    #endregion

    public class StaticBarItemPresenter : IStaticBarItemPresenter
    {
        #region Member Fields
        /// <summary>
        /// Readonly and created once, so every property refers to the same text item for the
        /// presenter's whole life.
        /// </summary>
        private readonly BarStaticItem m_StaticText;

        #endregion

        #region IStaticText Members
        public string Caption
        {
            get { return m_StaticText.Caption; }
            set { m_StaticText.Caption = value; }
        }

        #endregion

        #region Constructor(s)

        public StaticBarItemPresenter()
        {
            m_StaticText = new BarStaticItem();
        }

        #endregion

        #region IStaticTextPresenter Members

        public int Width
        {
            get { return m_StaticText.Width; }
            set { m_StaticText.Width = value; }
        }

        /// <summary>
        /// StringAlignment positions the caption within the item's own width. This is separate from
        /// ControlAlignment, which places the item itself.
        /// </summary>
        public StringAlignment TextAlignment
        {
            get { return m_StaticText.TextAlignment; }
            set { m_StaticText.TextAlignment = value; }
        }
        public ControlAlignment ControlAlignment
        {
            get
            {
                // Alignments other than Left and Right, including Default, read back as Default.
                if ( m_StaticText.Alignment == BarItemLinkAlignment.Left )
                {
                    return ControlAlignment.Left;
                }
                if ( m_StaticText.Alignment == BarItemLinkAlignment.Right )
                {
                    return ControlAlignment.Right;
                }
                // m_StaticText.Alignment == BarItemLinkAlignment.Default
                return ControlAlignment.Default;
            }
            set
            {
                // The checks are independent, so a value outside the three handled members assigns
                // nothing.
                if ( value == ControlAlignment.Left )
                {
                    m_StaticText.Alignment = BarItemLinkAlignment.Left;
                }
                if ( value == ControlAlignment.Right )
                {
                    m_StaticText.Alignment = BarItemLinkAlignment.Right;
                }
                if ( value == ControlAlignment.Default )
                {
                    m_StaticText.Alignment = BarItemLinkAlignment.Default;
                }
            }
        }
        #endregion

        public BarItem BarItem
        {
            get { return m_StaticText; }
        }
    }
}
