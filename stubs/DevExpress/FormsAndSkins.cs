// Stand-in for DevExpress XtraForm, XtraScrollableControl, the mask box and mask manager of the text editors, the date
// editor's popup form, DevExpress.Utils.Drawing and the skin elements (DevExpress.Skins): skins are not loaded here, so
// a skin element paints plainly with the system colours.
using System;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors {
  public class XtraForm : Form {
    /// <summary>
    /// Returns the shared UserLookAndFeel.Default, so a change made through one form's LookAndFeel
    /// reaches every XtraForm and the default, unlike DevExpress, where each form has its own look
    /// and feel object.
    /// </summary>
    public UserLookAndFeel LookAndFeel { get; } = UserLookAndFeel.Default;
    public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
  }

  public class XtraScrollableControl : ScrollableControl {
    public XtraScrollableControl() { AutoScroll = true; }
    public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    /// <summary>Whether turning the mouse wheel raises Scroll (WinForms raises it on every scroll already).</summary>
    public bool FireScrollEventOnMouseWheel { get; set; }
  }

  /// <summary>The inner text box of a text editor.</summary>
  public class TextBoxMaskBox : TextBox {
    public int MaskBoxSelectionStart { get { return SelectionStart; } set { SelectionStart = value; } }
    public int MaskBoxSelectionLength { get { return SelectionLength; } set { SelectionLength = value; } }
    public string MaskBoxText { get { return Text; } set { Text = value; } }
  }

  public enum DateEditCalendarViewType { MonthInfo, YearInfo, YearsInfo, YearsGroupInfo }
}

namespace DevExpress.XtraEditors.Popup {
  public class DateEditCalendar : MonthCalendar {
    public DateEditCalendarViewType View { get; set; }
  }

  /// <summary>The drop-down form of a DateEdit.</summary>
  public class PopupDateEditForm : Form {
    public PopupDateEditForm() { Calendar = new DateEditCalendar(); Controls.Add(Calendar); }
    public DateEditCalendar Calendar { get; private set; }
  }
}

namespace DevExpress.Utils.Win {
  public interface IPopupControl {
    Form PopupWindow { get; }
  }
}

namespace DevExpress.Data.Mask {
  /// <summary>Checks an edit value against a mask: a regular expression, a simple mask (0 9 L A a C placeholders), a number or a date.</summary>
  public class MaskManager {
    readonly DevExpress.XtraEditors.Mask.MaskType maskType;
    readonly string editMask;
    string value;

    public MaskManager(DevExpress.XtraEditors.Mask.MaskType maskType, string editMask) {
      this.maskType = maskType;
      this.editMask = editMask ?? string.Empty;
    }

    public void SetInitialEditValue(object initialEditValue) { value = initialEditValue == null ? null : initialEditValue.ToString(); }

    /// <summary>Whether the value fills the mask completely.</summary>
    public bool IsMatch {
      get {
        if (value == null) return false;
        switch (maskType) {
          case DevExpress.XtraEditors.Mask.MaskType.RegEx: return Regex.IsMatch(value, "^(?:" + editMask + ")$");
          case DevExpress.XtraEditors.Mask.MaskType.Simple: return Regex.IsMatch(value, "^" + SimpleMaskPattern(editMask) + "$");
          case DevExpress.XtraEditors.Mask.MaskType.Numeric: decimal number; return decimal.TryParse(value, out number);
          case DevExpress.XtraEditors.Mask.MaskType.DateTime: DateTime date; return DateTime.TryParse(value, out date);
          default: return true;
        }
      }
    }

    static string SimpleMaskPattern(string mask) {
      var pattern = new StringBuilder();
      for (int i = 0; i < mask.Length; i++) {
        char c = mask[i];
        switch (c) {
          case '0': pattern.Append(@"\d"); break;
          case '9': pattern.Append(@"\d?"); break;
          case 'L': pattern.Append("[A-Za-z]"); break;
          case 'l': pattern.Append("[A-Za-z]?"); break;
          case 'A': pattern.Append("[A-Za-z0-9]"); break;
          case 'a': pattern.Append("[A-Za-z0-9]?"); break;
          case 'C': pattern.Append("."); break;
          case 'c': pattern.Append(".?"); break;
          case '\\': if (i + 1 < mask.Length) pattern.Append(Regex.Escape(mask[++i].ToString())); break;
          case '<': case '>': case '|': break;
          default: pattern.Append(Regex.Escape(c.ToString())); break;
        }
      }
      return pattern.ToString();
    }
  }
}

namespace DevExpress.Utils.Drawing {
  public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

  /// <summary>Holds the Graphics that painters draw on.</summary>
  public class GraphicsCache : IDisposable {
    public GraphicsCache(Graphics graphics) { Graphics = graphics; }
    public Graphics Graphics { get; private set; }
    readonly System.Collections.Generic.Dictionary<Color, Pen> pens = new System.Collections.Generic.Dictionary<Color, Pen>();
    public Pen GetPen(Color color) { Pen pen; if (!pens.TryGetValue(color, out pen)) pens[color] = pen = new Pen(color); return pen; }
    public void Dispose() { foreach (var pen in pens.Values) pen.Dispose(); pens.Clear(); }
  }
}

namespace DevExpress.Skins {
  public class SkinColor {
    public Color BackColor { get; set; } = SystemColors.Control;
    public Color BackColor2 { get; set; } = SystemColors.Control;
  }

  public class SkinBorder {
    public Color All { get; set; } = SystemColors.ControlDark;
  }

  public class SkinPaddingEdges {
    public Padding Padding { get; set; } = new Padding(2);
    public Rectangle Deflate(Rectangle bounds) {
      return new Rectangle(bounds.X + Padding.Left, bounds.Y + Padding.Top,
        Math.Max(0, bounds.Width - Padding.Horizontal), Math.Max(0, bounds.Height - Padding.Vertical));
    }
  }

  public class SkinElement {
    public SkinElement(string name) { Name = name; }
    public string Name { get; private set; }
    public SkinColor Color { get; } = new SkinColor();
    public SkinBorder Border { get; } = new SkinBorder();
    public SkinPaddingEdges ContentMargins { get; } = new SkinPaddingEdges();
    public AppearanceObject GetAppearanceDefault() {
      return new AppearanceObject { ForeColor = SystemColors.ControlText, BackColor = Color.BackColor };
    }
  }

  public class Skin {
    readonly System.Collections.Generic.Dictionary<string, SkinElement> elements = new System.Collections.Generic.Dictionary<string, SkinElement>();
    public SkinElement this[string name] {
      get {
        SkinElement element;
        // A name the skin does not hold gets a new plain element, kept for later calls, where
        // DevExpress gives null for an element the skin does not define.
        if (!elements.TryGetValue(name, out element)) elements[name] = element = new SkinElement(name);
        return element;
      }
    }
  }

  public static class CommonSkins {
    public const string SkinForm = "Form";
    public const string SkinTextBorder = "TextBorder";
    static readonly Skin skin = new Skin();
    /// <summary>
    /// The argument is ignored and every caller gets the same shared skin, unlike DevExpress, which
    /// returns the skin chosen by the given look and feel.
    /// </summary>
    public static Skin GetSkin(object lookAndFeel) { return skin; }
  }

  public static class BarSkins {
    public const string SkinBar = "Bar";
    static readonly Skin skin = new Skin();
    /// <summary>
    /// As in CommonSkins, the argument is ignored and one shared skin is returned.
    /// </summary>
    public static Skin GetSkin(object lookAndFeel) { return skin; }
  }

  public class SkinElementInfo {
    public SkinElementInfo(SkinElement element, Rectangle bounds) { Element = element; Bounds = bounds; }
    public SkinElement Element { get; private set; }
    public Rectangle Bounds { get; private set; }
    public GraphicsCache Cache { get; set; }
    public ObjectState State { get; set; }
    public int ImageIndex { get; set; }
    public void CalcRectangle(Rectangle bounds) { Bounds = bounds; }
  }

  /// <summary>Paints a skin element: its back colour, its border and a caption.</summary>
  public class SkinElementPainter {
    public static SkinElementPainter Default { get; } = new SkinElementPainter();

    /// <summary>
    /// The info's State and ImageIndex are ignored, so every state draws alike, whereas DevExpress
    /// picks the element's image by them.
    /// </summary>
    public void DrawObject(SkinElementInfo info) {
      var g = info.Cache.Graphics;
      using (var brush = new SolidBrush(info.Element.Color.BackColor)) g.FillRectangle(brush, info.Bounds);
      using (var pen = new Pen(info.Element.Border.All)) g.DrawRectangle(pen, info.Bounds.X, info.Bounds.Y, info.Bounds.Width - 1, info.Bounds.Height - 1);
    }

    public void DrawCaption(SkinElementInfo info, string text, Font font, Brush brush, Rectangle bounds, StringFormat format) {
      info.Cache.Graphics.DrawString(text, font, brush, bounds, format);
    }
  }
}

namespace DevExpress.XtraBars.ViewInfo {
  public class BarControlViewInfo {
    public Rectangle Bounds { get; set; }
  }
}
