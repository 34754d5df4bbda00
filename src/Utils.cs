/*
 * Opens a PDF through the shell, preferring a copy in a folder named after the UI language. Also
 * saves and restores a form's screen position as text under Program.DR5000Key.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Diagnostics;

namespace TELNOTEC
{
    static class Utils
    {
        #region Show PDF
        public static void ShowPDF(string pdfFile)
        {
            // Keeps only the language part of the culture name, so de-DE becomes de.
            string localCulture = Thread.CurrentThread.CurrentUICulture.Name;
            if (localCulture.IndexOf('-') != -1)
                localCulture = localCulture.Substring(0, localCulture.IndexOf('-'));

            // The path is relative, so it is resolved against the current directory.
            if(File.Exists(localCulture + "\\" + pdfFile))
                pdfFile = localCulture + "\\" + pdfFile;

            Process process = new Process();
            process.StartInfo = new ProcessStartInfo(pdfFile);
            process.StartInfo.UseShellExecute = true;
            // A Win32Exception, such as when the file has no associated program, is swallowed
            // silently.
            try
            {
                process.Start();
            }
            catch (System.ComponentModel.Win32Exception)
            {
            }
            process.Dispose();
        }

        #endregion

        #region Save/Restore Position

        public static void SavePosition(string which, Form form)
        {
            Program.DR5000Key.SetValue(which, form.Location.X.ToString() + "," + form.Location.Y.ToString());
        }

        public static void RestorePosition(string which, Form form)
        {
            string pos = Program.DR5000Key != null ? Program.DR5000Key.GetValue(which, null) as string : null;
            if (pos != null)
            {
                string[] coords = pos.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // The stored text must hold two integers separated by a comma, as SavePosition
                // writes it; anything else throws.
                Point point = new Point(Int32.Parse(coords[0]), Int32.Parse(coords[1]));
                // The virtual screen starts left of or above 0 when a monitor lies there.
                int left = User32.GetSystemMetrics(User32.SystemMetric.SM_XVIRTUALSCREEN), top = User32.GetSystemMetrics(User32.SystemMetric.SM_YVIRTUALSCREEN);
                if (point.X < left) point = new Point(left, point.Y);
                if (point.Y < top) point = new Point(point.X, top);
                // Clamps the point into the virtual screen. Example: left -1920, width 3840, form
                // width 400 at X 1700. Since 1700 + 400 > 1920, X becomes 1520.
                if (point.X + form.Size.Width > left + User32.GetSystemMetrics(User32.SystemMetric.SM_CXVIRTUALSCREEN))
                    point = new Point(left + User32.GetSystemMetrics(User32.SystemMetric.SM_CXVIRTUALSCREEN) - form.Size.Width, point.Y);
                if (point.Y + form.Size.Height > top + User32.GetSystemMetrics(User32.SystemMetric.SM_CYVIRTUALSCREEN))
                    point = new Point(point.X, top + User32.GetSystemMetrics(User32.SystemMetric.SM_CYVIRTUALSCREEN) - form.Size.Height);
                form.Location = point;
                // Manual keeps Show from overriding the restored location.
                form.StartPosition = FormStartPosition.Manual;
            }
        }

        #endregion

    }
}
