// Stand-in for DevExpress.Utils (DevExpress common utilities): formats, appearances and the three-state boolean.
using System;
using System.Drawing;

namespace DevExpress.Utils {
  public enum DefaultBoolean { True, False, Default }
  public enum FormatType { None, Numeric, DateTime, Custom }
  public enum HorzAlignment { Default, Near, Center, Far }
  public enum VertAlignment { Default, Top, Center, Bottom }

  /// <summary>Format applied to a value before it is shown.</summary>
  public class FormatInfo {
    public FormatType FormatType { get; set; }
    public string FormatString { get; set; } = string.Empty;

    public string GetDisplayText(object value) {
      if (value == null || value == DBNull.Value) return string.Empty;
      var formattable = value as IFormattable;
      if (FormatType != FormatType.None && formattable != null && !string.IsNullOrEmpty(FormatString)) {
        return FormatString.Contains("{") ? string.Format(FormatString, value) : formattable.ToString(FormatString, null);
      }
      return value.ToString();
    }
  }

  public enum WordWrap { Default, Wrap, NoWrap }
  public enum HKeyPrefix { Default, None, Show, Hide }
  public class TextOptions {
    /// <summary>How an ampersand in the text is shown (None: as itself).</summary>
    public HKeyPrefix HotkeyPrefix { get; set; }
    public WordWrap WordWrap { get; set; }
    public HorzAlignment HAlignment { get; set; }
    public VertAlignment VAlignment { get; set; }
  }

  public class AppearanceOptions {
    public bool UseForeColor { get; set; }
    public bool UseBackColor { get; set; }
    public bool UseFont { get; set; }
    public bool UseTextOptions { get; set; }
    public bool UseBorderColor { get; set; }
  }

  /// <summary>An appearance as the designer writes it for editor buttons.</summary>
  public class SerializableAppearanceObject : AppearanceObject { }

  /// <summary>A keyboard shortcut (Keys.None: none).</summary>
  public class KeyShortcut {
    public KeyShortcut(System.Windows.Forms.Keys key) { Key = key; }
    public System.Windows.Forms.Keys Key { get; private set; }
  }

  public class AppearanceObject {
    public AppearanceOptions Options { get; } = new AppearanceOptions();
    public Color ForeColor { get; set; }
    public Color BackColor { get; set; }
    /// <summary>The end colour of a gradient background.</summary>
    public Color BackColor2 { get; set; }
    public Color BorderColor { get; set; }
    public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
    public TextOptions TextOptions { get; } = new TextOptions();
    public Font Font { get; set; }
    /// <summary>The end colour of a gradient foreground (a progress bar's).</summary>
    public Color ForeColor2 { get; set; }
    /// <summary>Where the image stands against the text.</summary>
    public System.Drawing.ContentAlignment ImageAlign { get; set; } = System.Drawing.ContentAlignment.MiddleLeft;
  }

  public class ToolTipItem { public string Text { get; set; } public int LeftIndent { get; set; } public Image Image { get; set; } }
  public class ToolTipTitleItem : ToolTipItem { }
  public class ToolTipSeparatorItem : ToolTipItem { }

  public class SuperToolTipSetupArgs {
    public ToolTipTitleItem Title { get; } = new ToolTipTitleItem();
    public ToolTipItem Contents { get; } = new ToolTipItem();
    public ToolTipTitleItem Footer { get; } = new ToolTipTitleItem();
    public bool ShowFooterSeparator { get; set; }
  }

  /// <summary>A tool tip of several items (title, contents, footer).</summary>
  public class SuperToolTip {
    public System.Collections.Generic.List<ToolTipItem> Items { get; } = new System.Collections.Generic.List<ToolTipItem>();
    /// <summary>Replaces the items with the title, contents and footer of the arguments.</summary>
    public void Setup(SuperToolTipSetupArgs args) {
      Items.Clear();
      if (!string.IsNullOrEmpty(args.Title.Text)) Items.Add(args.Title);
      if (!string.IsNullOrEmpty(args.Contents.Text)) Items.Add(args.Contents);
      if (args.ShowFooterSeparator && !string.IsNullOrEmpty(args.Footer.Text)) Items.Add(new ToolTipSeparatorItem());
      if (!string.IsNullOrEmpty(args.Footer.Text)) Items.Add(args.Footer);
    }
    /// <summary>The items' texts, one a line.</summary>
    public override string ToString() { return string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text ?? string.Empty)); }
  }
}
