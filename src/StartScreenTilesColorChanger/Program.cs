using System;
using System.IO;
using System.Windows.Forms;

namespace StartScreenTilesColorChanger
{
    static class Program
    {
        /// <summary>
        /// With no arguments this opens the window. With arguments it is the elevated copy that
        /// FormMain starts: "shortcut.lnk" "manifest" #rrggbb light|dark on|off writes the manifest,
        /// "shortcut.lnk" "manifest" deletes it; either way no window is opened.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormMain());
                return;
            }

            if (args.Length == 2)
            {
                // Без манифеста Windows возвращает плитке обычный вид
                File.Delete(args[1]);
            }
            else
            {
                var Tile = new TileTools { BackColor = args[2], ForeText = args[3], ShowTitle = args[4] == "on" };
                Tile.SaveVisualStyles(args[1]);
            }
            // The Start screen reads the tile again only once the shortcut itself has changed.
            File.SetLastWriteTime(args[0], DateTime.Now);
        }
    }
}
