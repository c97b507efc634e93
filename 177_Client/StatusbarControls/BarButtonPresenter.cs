/*
 * Wraps one DevExpress BarButtonItem, created in the constructor, behind IBarButtonPresenter.
 * Callers set its caption, image, alignment, paint style and border through the application's own
 * enums rather than DevExpress types. Each enum property translates values in both directions and
 * keeps no copy, so reads always reflect the wrapped item's current state. BindCommand and
 * UnbindCommand tie an ICommand to the button's clicks through BarItemClickedCommandBinder, and
 * BarItem hands out the item itself.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls
{
    using DevExpress.XtraBars;

    #region Using Directives

    using System.Drawing;

    using CYRETIX.Sequoia.Composite.WinForms;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    using DevExpress.XtraEditors.Controls;

    #endregion

    public class BarButtonPresenter : IBarButtonPresenter
    {
        #region Member Fields
        /// <summary>
        /// This is the presenter's only state. Every property reads and writes this item directly,
        /// so changes made to it through BarItem are also seen by the getters.
        /// </summary>
        private readonly BarButtonItem m_BarButtonItem;

        #endregion

        #region IProgressBarItemPresenter Members

        /// <summary>
        /// Maps between BarItemLinkAlignment and ControlAlignment one to one for Left, Right and
        /// Default.
        /// </summary>
        public ControlAlignment ControlAlignment
        {
            get
            {
                // Any alignment other than Left or Right falls through to Default, so an
                // unexpected DevExpress value reads back as Default.
                if ( m_BarButtonItem.Alignment == BarItemLinkAlignment.Left )
                {
                    return ControlAlignment.Left;
                }
                if ( m_BarButtonItem.Alignment == BarItemLinkAlignment.Right )
                {
                    return ControlAlignment.Right;
                }
                // m_BarButtonItem.Alignment == BarItemLinkAlignment.Default
                return ControlAlignment.Default;
            }
            set
            {
                // The three checks are independent ifs. A ControlAlignment value outside Left,
                // Right and Default matches none of them and leaves the item's alignment as it
                // was.
                if ( value == ControlAlignment.Left )
                {
                    m_BarButtonItem.Alignment = BarItemLinkAlignment.Left;
                }
                if ( value == ControlAlignment.Right )
                {
                    m_BarButtonItem.Alignment = BarItemLinkAlignment.Right;
                }
                if ( value == ControlAlignment.Default )
                {
                    m_BarButtonItem.Alignment = BarItemLinkAlignment.Default;
                }
            }
        }

        #endregion

        public string Caption
        {
            get { return m_BarButtonItem.Caption; }
            set { m_BarButtonItem.Caption = value; }
        }

        /// <summary>
        /// Gets and sets how the button will be painted when its displayed in a status bar
        /// </summary>
        public ButtonPaintStyle PaintStyle
        {
            get
            {
                // Caption, CaptionInMenu and CaptionGlyph are tested in turn. Any other style,
                // including Standard, reads as Standard.
                if ( m_BarButtonItem.PaintStyle == BarItemPaintStyle.Caption )
                {
                    return ButtonPaintStyle.Caption;
                }
                if ( m_BarButtonItem.PaintStyle == BarItemPaintStyle.CaptionInMenu )
                {
                    return ButtonPaintStyle.CaptionInMenu;
                }
                if ( m_BarButtonItem.PaintStyle == BarItemPaintStyle.CaptionGlyph )
                {
                    return ButtonPaintStyle.CaptionAndImage;
                }
                // m_BarButtonItem.PaintStyle == BarItemPaintStyle.Standard
                return ButtonPaintStyle.Standard;
            }
            set
            {
                // CaptionAndImage is stored as BarItemPaintStyle.CaptionGlyph. For example,
                // setting CaptionAndImage writes CaptionGlyph, and the getter turns that back into
                // CaptionAndImage. A value that matches no check assigns nothing.
                if ( value == ButtonPaintStyle.Caption )
                {
                    m_BarButtonItem.PaintStyle = BarItemPaintStyle.Caption;
                }
                if ( value == ButtonPaintStyle.CaptionInMenu )
                {
                    m_BarButtonItem.PaintStyle = BarItemPaintStyle.CaptionInMenu;
                }
                if ( value == ButtonPaintStyle.CaptionAndImage )
                {
                    m_BarButtonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
                }
                if ( value == ButtonPaintStyle.Standard )
                {
                    m_BarButtonItem.PaintStyle = BarItemPaintStyle.Standard;
                }
            }
        }

        /// <summary>
        /// Image maps directly onto the item's Glyph.
        /// </summary>
        public Image Image
        {
            get { return m_BarButtonItem.Glyph; }
            set { m_BarButtonItem.Glyph = value; }
        }

        /// <summary>
        /// Translates between DevExpress BorderStyles and BorderType for seven named styles plus
        /// Default.
        /// </summary>
        public BorderType BorderType
        {
            get
            {
                // Each named style is tested in order. BorderStyles.Default, or any style not
                // listed, passes all seven checks and returns BorderType.Default.
                if ( m_BarButtonItem.Border == BorderStyles.NoBorder )
                {
                    return BorderType.NoBorder;
                }
                if ( m_BarButtonItem.Border == BorderStyles.Simple )
                {
                    return BorderType.Simple;
                }
                if ( m_BarButtonItem.Border == BorderStyles.Flat )
                {
                    return BorderType.Flat;
                }
                if ( m_BarButtonItem.Border == BorderStyles.HotFlat )
                {
                    return BorderType.HotFlat;
                }
                if ( m_BarButtonItem.Border == BorderStyles.UltraFlat )
                {
                    return BorderType.UltraFlat;
                }
                if ( m_BarButtonItem.Border == BorderStyles.Style3D )
                {
                    return BorderType.Style3D;
                }
                if ( m_BarButtonItem.Border == BorderStyles.Office2003 )
                {
                    return BorderType.Office2003;
                }
                return BorderType.Default;
            }
            set
            {
                // There are eight independent checks, one per BorderType value, and only the
                // matching one assigns. A value that is not listed leaves Border untouched.
                if ( value == BorderType.NoBorder )
                {
                    m_BarButtonItem.Border = BorderStyles.NoBorder;
                }
                if ( value == BorderType.Simple )
                {
                    m_BarButtonItem.Border = BorderStyles.Simple;
                }
                if ( value == BorderType.Flat )
                {
                    m_BarButtonItem.Border = BorderStyles.Flat;
                }
                if ( value == BorderType.HotFlat )
                {
                    m_BarButtonItem.Border = BorderStyles.HotFlat;
                }
                if ( value == BorderType.UltraFlat )
                {
                    m_BarButtonItem.Border = BorderStyles.UltraFlat;
                }
                if ( value == BorderType.Style3D )
                {
                    m_BarButtonItem.Border = BorderStyles.Style3D;
                }
                if ( value == BorderType.Office2003 )
                {
                    m_BarButtonItem.Border = BorderStyles.Office2003;
                }
                if ( value == BorderType.Default )
                {
                    m_BarButtonItem.Border = BorderStyles.Default;
                }
            }
        }

        /// <summary>
        /// Returns the wrapped button typed as its BarItem base; this is the only way to reach the
        /// DevExpress object itself.
        /// </summary>
        public BarItem BarItem
        {
            get { return m_BarButtonItem; }
        }

        #region Constructor(s)

        /// <summary>
        /// The button is created unconfigured, so caption, style, border and alignment keep
        /// DevExpress defaults until the properties are set.
        /// </summary>
        public BarButtonPresenter()
        {
            m_BarButtonItem = new BarButtonItem();
        }

        #endregion

        #region IBarButtonPresenter Members

        /// <summary>
        /// Passes both the command and the wrapped button to BarItemClickedCommandBinder, which
        /// performs the binding.
        /// </summary>
        public void BindCommand( ICommand command )
        {
            BarItemClickedCommandBinder.Bind ( command, m_BarButtonItem );
        }

        /// <summary>
        /// Only the button is passed, so unbinding needs no reference to the command that was
        /// bound.
        /// </summary>
        public void UnbindCommand()
        {
            BarItemClickedCommandBinder.Unbind( m_BarButtonItem );
        }

        #endregion
    }
}
