/*
 * Launches Microsoft Edge in app mode on a fixed site, maximised. Main asks FindEdge for the first
 * msedge.exe found under the 32-bit program files, program files, then local application data
 * folders. If none is found, it shows an information box and stops. If starting the found file
 * throws Win32Exception, it shows an error box instead.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class Launcher
{
    private const string Site = "https://arpitevvelin.example/";

    [STAThread]
    private static void Main()
    {
        try
        {
            string edge = FindEdge();
            if (edge == null)
            {
                MessageBox.Show(
                    "Install Microsoft Edge to use this launcher, or install the web app from arpitevvelin.example.",
                    "Renletix Evvelin",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }

            // --app opens the site in a window without the browser's tabs and address bar.
            var psi = new ProcessStartInfo(edge, "--app=" + Site + " --start-maximized");
            psi.UseShellExecute = false;
            Process.Start(psi);
        }
        catch (Win32Exception)
        {
            MessageBox.Show(
                "The launcher could not open Edge. You can open arpitevvelin.example in your browser.",
                "Renletix Evvelin",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }
    }

    private static string FindEdge()
    {
        string[] roots = new string[] {
            Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
            Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
        };
        foreach (string root in roots)
        {
            // GetFolderPath gives an empty string for a folder that does not exist, so that root
            // is skipped.
            if (string.IsNullOrEmpty(root)) continue;
            string edge = Path.Combine(root, "Microsoft", "Edge", "Application", "msedge.exe");
            if (File.Exists(edge)) return edge;
        }
        return null;
    }
}
