// Stand-in for DevExpress.XtraEditors.ViewInfo.MemoEditViewInfo and DevExpress.Utils.Drawing's border painting (DevExpress
// editors): the layout of a memo editor (its client and text areas, the height its text needs at a width) and the border
// painter that turns a client area into the editor's bounds, measured with the editor's font.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils.Drawing {
  /// <summary>The bounds an object is drawn or measured in.</summary>
  public class ObjectInfoArgs {
    public Rectangle Bounds { get; set; }
  }

  /// <summary>Draws an editor's border: a one-pixel frame here.</summary>
  public class BorderPainter {
    public int BorderWidth { get; set; } = 1;
    /// <summary>The bounds that hold a client area of e.Bounds inside the border.</summary>
    public virtual Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e) { return Rectangle.Inflate(e.Bounds, BorderWidth, BorderWidth); }
  }
}

namespace DevExpress.XtraEditors.ViewInfo {
  /// <summary>How a list box's items are painted (for 129): each item's appearance.</summary>
  public class BaseListBoxViewInfo {
    public class ItemInfo { public DevExpress.Utils.AppearanceObject PaintAppearance { get; } = new DevExpress.Utils.AppearanceObject(); }
  }

  public class MemoEditViewInfo : TextEditViewInfo {
    readonly MemoEdit edit;
    public MemoEditViewInfo(MemoEdit edit) { this.edit = edit; }
    public BorderPainter BorderPainter { get; } = new BorderPainter();
    /// <summary>The editor's area inside its border.</summary>
    public Rectangle ClientRect { get { return Rectangle.Inflate(new Rectangle(Point.Empty, edit.Size), -BorderPainter.BorderWidth, -BorderPainter.BorderWidth); } }
    /// <summary>The area of the text box.</summary>
    public Rectangle MaskBoxRect { get { return edit.MaskBox.Bounds; } }
    /// <summary>The height the editor's text needs when wrapped at the width.</summary>
    public int CalcHeight(GraphicsCache cache, int width) {
      var size = TextRenderer.MeasureText(cache.Graphics, edit.Text ?? string.Empty, edit.Font, new Size(width, int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);
      return size.Height;
    }
  }
}
