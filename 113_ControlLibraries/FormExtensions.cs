using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace CYRETIX.Sequoia.Controls.WinForms
{
  public static class FormExtensions
  {
    const uint SW_RESTORE = 9;

    [DllImport("user32.dll")]
    static extern int ShowWindow(IntPtr hWnd, uint Msg);
    [DllImport("user32.dll")]
    static extern bool IsIconic(IntPtr hWnd);

    public static void Restore(this Form form, Point defaultLocation)
    {
      // Check if the window is minimized, if it is then show it in its full sized originial form
      if (form.WindowState != FormWindowState.Minimized)
        return;

      ShowWindow(form.Handle, SW_RESTORE);
      
      // check that the save form position is still within the bounds of the current screens
      // if not then reset position to the default point

      if (!IsVisibleOnAnyScreen(form.Bounds))
        form.Location = defaultLocation;
    }

    public static void BringFormToFront(this Form form)
    {
      var t = form.TopMost;
      form.TopMost = true;
      form.BringToFront();
      form.TopMost = t;
    }

    public static void ShowIconisedWindow(this Form form)
    {
      if (IsIconic(form.Handle))
      {
        ShowWindow(form.Handle, SW_RESTORE);
      }
      else
        Restore(form, new Point(0, 0));
    }

    static bool IsVisibleOnAnyScreen(Rectangle rect)
    {
      return Screen.AllScreens.Any(screen => screen.WorkingArea.IntersectsWith(rect));
    }
  }
}
