// Stand-in for DevExpress.XtraBars.Alerter (DevExpress alert windows): an AlertControl shows each alert as a small
// borderless window at the bottom right of the owner's screen; clicking its text raises AlertClick. No animation.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter {
  public class AlertInfo {
    public AlertInfo(string caption, string text) { Caption = caption; Text = text; }
    public string Caption { get; set; }
    public string Text { get; set; }
    public Image Image { get; set; }
    public object Tag { get; set; }
  }

  /// <summary>The window showing one alert.</summary>
  public class AlertForm : Form {
    public AlertForm(AlertInfo info) {
      Info = info;
      FormBorderStyle = FormBorderStyle.FixedToolWindow;
      ShowInTaskbar = false;
      TopMost = true;
      StartPosition = FormStartPosition.Manual;
      Size = new Size(300, 110);
      Text = info.Caption;
      TextLabel = new Label { Text = info.Text, Image = info.Image, ImageAlign = ContentAlignment.MiddleLeft, Dock = DockStyle.Fill, Cursor = Cursors.Hand };
      Controls.Add(TextLabel);
    }
    public AlertInfo Info { get; private set; }
    internal Label TextLabel { get; private set; }
  }

  public class AlertClickEventArgs : EventArgs {
    public AlertClickEventArgs(AlertForm form) { AlertForm = form; }
    public AlertForm AlertForm { get; private set; }
    public AlertInfo Info { get { return AlertForm.Info; } }
  }
  public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

  public class AlertFormLoadEventArgs : EventArgs {
    public AlertFormLoadEventArgs(AlertForm form) { AlertForm = form; }
    public AlertForm AlertForm { get; private set; }
  }
  public delegate void AlertFormLoadEventHandler(object sender, AlertFormLoadEventArgs e);

  public class AlertControl : Component {
    /// <summary>
    /// This stub only holds the value, and its window never shows a pin button, while DevExpress
    /// alert windows show one when this is set.
    /// </summary>
    public bool ShowPinButton { get; set; }
    public event AlertClickEventHandler AlertClick;
    public event AlertFormLoadEventHandler FormLoad;

    /// <summary>Shows the alert beside the owner; FormLoad is raised as the window loads.</summary>
    public void Show(Form owner, AlertInfo info) {
      // In this stub the alert window stays open until it is closed by hand, while a DevExpress
      // alert window hides itself after its AutoFormDelay.
      var form = new AlertForm(info);
      var area = owner != null ? Screen.FromControl(owner).WorkingArea : Screen.PrimaryScreen.WorkingArea;
      form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
      form.Load += delegate { FormLoad?.Invoke(this, new AlertFormLoadEventArgs(form)); };
      form.TextLabel.Click += delegate { AlertClick?.Invoke(this, new AlertClickEventArgs(form)); };
      if (owner != null) form.Show(owner); else form.Show();
    }
  }
}
