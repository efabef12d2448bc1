using System;
using System.Diagnostics;
using System.IO;

namespace DesktopHDFT
{
    /// <summary>
    /// Opens the user guide from the Documentation folder under the given path in MS Word.
    /// </summary>
    public class CSHelp
    {
        private bool _status;

        public CSHelp(string path, object sender)
        {
            string guide = Path.Combine(Path.Combine(path, "Documentation"), "UserGuide.txt");
            try
            {
                if (File.Exists(guide))
                {
                    Process.Start("winword", "\"" + guide + "\"");
                    _status = true;
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Word could not be started.
                _status = false;
            }
        }

        /// <summary>
        /// True when Word was started on the guide.
        /// </summary>
        public bool Status
        {
            get { return _status; }
        }
    }
}
