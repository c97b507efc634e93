// Stand-in for FensaFen.UI.WinForms.PlatformControls (FensaFen's platform forms): the trace viewer that the WinForms client
// opens with /trace: a window listing the trace messages written while it is open.
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace FensaFen.UI.WinForms.PlatformControls {
  public class TraceViewerForm : Form {
    readonly ListBox mMessages = new ListBox { Dock = DockStyle.Fill, HorizontalScrollbar = true };
    readonly FormListener mListener;

    public TraceViewerForm() {
      Text = "Trace Viewer";
      Width = 700;
      Height = 400;
      Controls.Add(mMessages);
      mListener = new FormListener(this);
      Trace.Listeners.Add(mListener);
    }

    void AddMessage(string message) {
      if (IsDisposed) return;
      if (InvokeRequired) { BeginInvoke((Action<string>)AddMessage, message); return; }
      mMessages.Items.Add(message);
    }

    protected override void OnFormClosed(FormClosedEventArgs e) {
      Trace.Listeners.Remove(mListener);
      base.OnFormClosed(e);
    }

    class FormListener : TraceListener {
      readonly TraceViewerForm mForm;
      public FormListener(TraceViewerForm form) { mForm = form; }
      public override void Write(string message) { WriteLine(message); }
      public override void WriteLine(string message) { if (mForm.IsHandleCreated) mForm.AddMessage(message); }
    }
  }
}
