// Stand-in for DevExpress.XtraEditors' progress bar and hyperlink editors (DevExpress editors): the progress bar is a
// WinForms ProgressBar kept at Position between the repository item's Minimum and Maximum; the hyperlink editor is a text editor.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls {
  public enum ProgressViewStyle { Solid, Broken }

  public class CustomDisplayTextEventArgs : EventArgs {
    public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
    public object Value { get; private set; }
    public string DisplayText { get; set; }
  }
  public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}

namespace DevExpress.XtraEditors.Repository {
  public class RepositoryItemProgressBar : RepositoryItem {
    int minimum, maximum = 100, step = 10;
    public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
    public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
    public int Step { get { return step; } set { step = value; OnPropertiesChanged(); } }
    public bool PercentView { get; set; } = true;
    public bool ShowTitle { get; set; }
    public ProgressViewStyle ProgressViewStyle { get; set; }
    public System.Drawing.Color StartColor { get; set; }
    public System.Drawing.Color EndColor { get; set; }
  }

  /// <summary>A progress bar that runs without a position until stopped.</summary>
  public class RepositoryItemMarqueeProgressBar : RepositoryItemProgressBar {
    public bool Stopped { get; set; }
  }

  public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit { }

  /// <summary>The editors a grid keeps for its columns; Add makes one by its editor name ("PictureEdit", "TextEdit", …).</summary>
  public class RepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem> {
    public void AddRange(RepositoryItem[] items) { foreach (var item in items) Add(item); }
    public RepositoryItem Add(string editorName) {
      var type = typeof(RepositoryItem).Assembly.GetType("DevExpress.XtraEditors.Repository.RepositoryItem" + editorName);
      if (type == null) throw new ArgumentException("No editor named " + editorName, nameof(editorName));
      var item = (RepositoryItem)Activator.CreateInstance(type);
      Add(item);
      return item;
    }
  }
}

namespace DevExpress.XtraEditors {
  /// <summary>A progress bar that shows activity without a position (Properties.Stopped ends it).</summary>
  public class MarqueeProgressBarControl : ProgressBarControl {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMarqueeProgressBar(); }
    public new RepositoryItemMarqueeProgressBar Properties { get { return (RepositoryItemMarqueeProgressBar)base.Properties; } }
  }

  public class ProgressBarControl : BaseEdit {
    readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill };

    public ProgressBarControl() { Controls.Add(bar); EditValue = 0; }

    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemProgressBar(); }
    public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }

    /// <summary>The progress, kept between Properties.Minimum and Properties.Maximum.</summary>
    public int Position {
      get { return EditValue is int ? (int)EditValue : Properties.Minimum; }
      set { EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); }
    }

    public void PerformStep() { Position += Properties.Step; }

    /// <summary>Lets handlers change the text shown on the bar (ShowTitle).</summary>
    public event CustomDisplayTextEventHandler CustomDisplayText;

    /// <summary>The title shown on the bar: the position (as a percentage with PercentView), as the handlers change it.</summary>
    public string GetDisplayText() {
      var range = Math.Max(1, Properties.Maximum - Properties.Minimum);
      var e = new CustomDisplayTextEventArgs(Position, Properties.PercentView ? (100 * (Position - Properties.Minimum) / range) + "%" : Position.ToString());
      CustomDisplayText?.Invoke(this, e);
      return e.DisplayText;
    }

    protected internal override void RefreshDisplay() {
      bar.Minimum = Properties.Minimum;
      bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
      bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Position));
      if (Properties.ShowTitle) bar.Text = GetDisplayText();
      bar.Style = Properties.ProgressViewStyle == ProgressViewStyle.Broken ? ProgressBarStyle.Blocks : ProgressBarStyle.Continuous;
    }
  }

  public class HyperLinkEdit : ButtonEdit {
    protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemHyperLinkEdit(); }
    public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }

    /// <summary>Raised when the link is clicked; the link is started unless a handler sets Handled.</summary>
    public event OpenLinkEventHandler OpenLink;
    protected override void OnClick(EventArgs e) {
      base.OnClick(e);
      var args = new OpenLinkEventArgs(EditValue);
      OpenLink?.Invoke(this, args);
      if (!args.Handled && args.EditValue != null) System.Diagnostics.Process.Start(args.EditValue.ToString());
    }
  }

  public class OpenLinkEventArgs : EventArgs {
    public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
    public object EditValue { get; set; }
    public bool Handled { get; set; }
  }
  public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}

namespace DevExpress.XtraVerticalGrid {
  /// <summary>Vertical grid: rows of properties; only the control itself is used here.</summary>
  public class VGridControl : Control { }
}
