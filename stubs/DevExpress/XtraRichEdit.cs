// Stand-in for DevExpress.XtraRichEdit (DevExpress rich text editor): the WinForms RichTextBox, with the members the CDS
// client's RtfEditorControl sets (its text as RTF, a read-only draft view without rulers or scroll bars).
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraRichEdit
{
  public enum RichEditViewType { Simple, Draft, PrintLayout }
  public enum RichEditRulerVisibility { Auto, Visible, Hidden }
  public enum RichEditScrollbarVisibility { Auto, Visible, Hidden }

  public class RichEditRulerOptions { public RichEditRulerVisibility Visibility { get; set; } }

  public class RichEditScrollbarOptions {
    private readonly RichEditControl m_Owner;
    private readonly RichTextBoxScrollBars m_Bar;
    private RichEditScrollbarVisibility m_Visibility;
    public RichEditScrollbarOptions(RichEditControl owner, RichTextBoxScrollBars bar) { m_Owner = owner; m_Bar = bar; }
    public RichEditScrollbarVisibility Visibility {
      get { return m_Visibility; }
      set {
        m_Visibility = value;
        var bars = m_Owner.ScrollBars;
        bars = value == RichEditScrollbarVisibility.Hidden ? (RichTextBoxScrollBars)((int)bars & ~(int)m_Bar) : (RichTextBoxScrollBars)((int)bars | (int)m_Bar);
        m_Owner.ScrollBars = bars;
      }
    }
  }

  public class RichEditControlOptions {
    public RichEditControlOptions(RichEditControl owner) {
      HorizontalScrollbar = new RichEditScrollbarOptions(owner, RichTextBoxScrollBars.Horizontal);
      VerticalScrollbar = new RichEditScrollbarOptions(owner, RichTextBoxScrollBars.Vertical);
    }
    public RichEditRulerOptions HorizontalRuler { get; } = new RichEditRulerOptions();
    public RichEditRulerOptions VerticalRuler { get; } = new RichEditRulerOptions();
    public RichEditScrollbarOptions HorizontalScrollbar { get; }
    public RichEditScrollbarOptions VerticalScrollbar { get; }
  }

  public class RichEditAppearance { public AppearanceObject Text { get; } = new AppearanceObject(); }

  public class RichEditControl : RichTextBox {
    public RichEditControl() { Options = new RichEditControlOptions(this); }
    public RichEditViewType ActiveViewType { get; set; }
    public RichEditAppearance Appearance { get; } = new RichEditAppearance();
    public RichEditControlOptions Options { get; }
    /// <summary>The document as RTF.</summary>
    public string RtfText { get { return Rtf; } set { Rtf = value; } }
  }
}
