/*
 * Lets a mouse-down on any control drag its window. On a left press it releases mouse capture and
 * sends the window a non-client left-button-down on the caption, so Windows runs its normal move
 * loop.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MiraLin
{
  public static class UnmanagedFunctions
  {
    public const int WM_NCLBUTTONDOWN = 0xA1;
    public const int HTCAPTION = 0x2;

    [DllImportAttribute("user32.dll")]
    public static extern bool ReleaseCapture();

    [DllImportAttribute("user32.dll")]
    public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

    public static void frmTTMain_MouseDown(object sender, MouseEventArgs e, Control ctrl)
    {
      if (e.Button == MouseButtons.Left)
      {
        ReleaseCapture();
        SendMessage(ctrl.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
      }
    }
  }
}
