using System.Linq.Expressions;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls
{
    #region - Enumerations -

    /// <summary>
    /// Provides information for border's appearance.
    /// </summary>
    public enum BorderType
    {
        /// <summary>
        /// without a border.
        /// </summary>
        NoBorder,
        /// <summary>
        /// simple border.
        /// </summary>
        Simple,
        /// <summary>
        /// flat border.
        /// </summary>
        Flat,
        /// <summary>
        /// simple border, which becomes flat when the mouse pointer hovers over an object (a non-bottommost object of a bottommost object when pressed).
        /// </summary>
        HotFlat,
        /// <summary>
        /// a flat border with a line.
        /// </summary>
        UltraFlat,
        /// <summary>
        /// 3D border.
        /// </summary>
        Style3D,
        /// <summary>
        /// border, whose appearance is identical to the appearance used in Office 2003.
        /// </summary>
        Office2003,
        /// <summary>
        /// - use the default value.
        /// </summary>
        Default
    }

    /// <summary>
    /// Provides some possible values for the BarManager's ButtonPaintStyle property.
    /// </summary>
    public enum ButtonPaintStyle
    {
        /// <summary>
        /// all bottommost objects owned by the Bar Manager display their captions only, if they have no images.
        /// </summary>
        Standard,
        /// <summary>
        /// all bottommost objects owned by the Bar Manager display their captions only.
        /// </summary>
        Caption,
        /// <summary>
        /// all bottommost objects owned by the Bar Manager display their captions only, if they are located in popup menus.
        /// </summary>
        CaptionInMenu,
        /// <summary>
        /// all bottommost objects owned by the Bar Manager display their captions and images.
        /// </summary>
        CaptionAndImage,
        Glyph = Standard, CaptionAndGlyph = CaptionAndImage, // the names the CTC client module sets (written for the build)
        Default = Standard // the name the UK customs module's declaration find page sets (written for the build)
    }

    /// <summary>
    /// Provides members for alignment of control.
    /// </summary>
    public enum ControlAlignment
    {
        /// <summary>
        /// left alignment of control.
        /// </summary>
        Left,
        /// <summary>
        /// right alignment of control.
        /// </summary>
        Right,
        /// <summary>
        /// - use the default alignment.
        /// </summary>
        Default,
        BarLinksCenter = Default, // the name 227's find page gives its status bar items (written for the build)
        First = Left // the name the CDS client module's find page gives its status bar items (written for the build)
    }

    #endregion
}
