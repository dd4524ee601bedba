/*
 * Shows and edits the Start-screen tile settings for a shortcut dropped onto the form. Assigning
 * ShortcutFilename resolves the target through ShortcutParser and derives the manifest path beside
 * it. It then loads that manifest through TileTools into the checkbox, radio buttons and colour
 * dialog. Save and Restore do not write anything themselves. They relaunch this executable with
 * the "runas" verb, passing paths and settings as arguments, and wait for it to exit. The preview
 * box repaints from the current control values each time one of them changes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace StartScreenTilesColorChanger
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// An empty string means no shortcut is chosen yet. The preview then shows a placeholder
        /// name and this program's own icon.
        /// </summary>
        private string shortcutFilename = "";

        private string ShortcutFilename
        {
            get { return shortcutFilename; }
            // Every assignment refreshes the whole form through ProcessShortcutInfo, even when the
            // value is unchanged.
            set
            {
                shortcutFilename = value;
                ProcessShortcutInfo();
            }
        }
        private string TargetFilename
        {
            get
            {
                // The shortcut is parsed again on each read. Any exception from parsing turns into
                // "", which ProcessShortcutInfo treats as having no target.
                try
                {
                    var shortcut = new ShortcutParser(shortcutFilename);
                    return shortcut.Filename;
                }
                catch { return ""; }
            }
        }
        private string VisualStylesFilename
        {
            get
            {
                var target = TargetFilename;
                // For a target of C:\Apps\Foo.exe this gives
                // C:\Apps\Foo.VisualElementsManifest.xml. Any exception while building the path
                // returns "".
                try
                {
                    return Path.Combine(Path.GetDirectoryName(target), Path.GetFileNameWithoutExtension(target) + ".VisualElementsManifest.xml");
                }
                catch { return ""; }
            }
        }
        private void ProcessShortcutInfo()
        {
            // Whether the shortcut exists only switches which labels are visible. The edit
            // controls depend instead on whether a target could be resolved.
            var enabled = File.Exists(shortcutFilename);
            lbInfo.Visible = !enabled;
            lbShortcut.Visible = enabled;
            lbShortcutValue.Visible = enabled;
            lbProgram.Visible = enabled;
            lbProgramValue.Visible = enabled;

            lbShortcutValue.Text = enabled ? shortcutFilename : "...";
            // The value labels use AutoEllipsis and not AutoSize, so their height is reset by hand
            // after the text changes.
            lbShortcutValue.Height = lbShortcutValue.PreferredHeight;

            var target = TargetFilename;
            var targetEnabled = target != "";
            lbProgramValue.Text = targetEnabled ? target : "...";
            lbProgramValue.Height = lbProgramValue.PreferredHeight;

            gbParams.Enabled = targetEnabled;
            cxShowCaption.Enabled = targetEnabled;
            btSave.Enabled = targetEnabled;

            var visualstyles = VisualStylesFilename;
            // Restore is offered only when a manifest already exists on disk.
            btRestoreDefault.Enabled = File.Exists(visualstyles);

            // Устанавливаем параметры плитки
            var Tile = new TileTools();
            Tile.LoadVisualStyles(visualstyles);

            cxShowCaption.Checked = Tile.ShowTitle;
            // When ForeText is neither "light" nor "dark", both radio buttons end up unchecked.
            // Save then sends "dark", because it tests only rbLight.
            rbLight.Checked = Tile.ForeText == "light";
            rbDark.Checked = Tile.ForeText == "dark";
            // ColorTranslator.FromHtml parses a string such as "#1E90FF" into the colour that the
            // preview and Save both read.
            cdColor.Color = ColorTranslator.FromHtml(Tile.BackColor);
            pbPreview.Refresh();
        }

        public FormMain()
        {
            InitializeComponent();
            // After the font is set, the next step centres the 120x120 preview in gbPreview,
            // placing it 5 pixels below the exact centre: (h-120+10)/2.
            Font = SystemFonts.MessageBoxFont;

            // Предварительный просмотр
            pbPreview.SetBounds((gbPreview.ClientSize.Width - 120) / 2, (gbPreview.ClientSize.Height - 120 + 10) / 2, 120, 120);

            // Ставим щиты
            if (!UACTools.IsElevated())
            {
                // Shields appear only when the process is not elevated, since both buttons start
                // an elevated copy of this program.
                UACTools.ShowShield(btSave);
                UACTools.ShowShield(btRestoreDefault);
            }
        }

        private void btRestoreDefault_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Восстановить параметры плитки по умолчанию?", "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

            // Запускаем процесс под повышенными правами
            var psi = new System.Diagnostics.ProcessStartInfo();
            psi.FileName = Application.ExecutablePath;
            // Only the two quoted paths are passed here, compared with the five arguments Save
            // sends.
            psi.Arguments = "\"" + ShortcutFilename + "\" \"" + VisualStylesFilename + "\"";
            // Declining the elevation prompt makes Process.Start throw, and that lands in the
            // catch below with the warning.
            psi.Verb = "runas";
            psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            try
            {
                // Waiting for exit comes before checking whether the manifest still exists, so the
                // button state reflects what the child process did.
                using (var proc = System.Diagnostics.Process.Start(psi))
                    proc.WaitForExit();
                btRestoreDefault.Enabled = File.Exists(VisualStylesFilename);
            }
            catch
            {
                MessageBox.Show("Не удалось выполнить восстановление параметров!", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // Запускаем процесс под повышенными правами
            var psi = new System.Diagnostics.ProcessStartInfo();
            psi.FileName = Application.ExecutablePath;
            // Example arguments: "C:\…\Foo.lnk" "C:\…\Foo.VisualElementsManifest.xml" #1e90ff
            // light on.
            psi.Arguments = "\"" + ShortcutFilename + "\" \"" + VisualStylesFilename + "\" " + HtmlColor(cdColor.Color) + " " + (rbLight.Checked ? "light" : "dark") + " " + (cxShowCaption.Checked ? "on" : "off");
            psi.Verb = "runas";
            psi.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            try
            {
                using (var proc = System.Diagnostics.Process.Start(psi))
                    proc.WaitForExit();
                btRestoreDefault.Enabled = File.Exists(VisualStylesFilename);
            }
            catch
            {
                MessageBox.Show("Не удалось выполнить изменение параметров!", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private string HtmlColor(Color c)
        {
            // Convert.ToString with base 16 gives lowercase hex without padding. A single digit
            // gets a leading 0, so R=10, G=255, B=0 gives "#0aff00". Alpha is dropped.
            string hr = Convert.ToString(c.R, 16);
            string hg = Convert.ToString(c.G, 16);
            string hb = Convert.ToString(c.B, 16);
            return "#" + ((hr.Length == 1) ? "0" : "") + hr + ((hg.Length == 1) ? "0" : "") + hg + ((hb.Length == 1) ? "0" : "") + hb;
        }
        private void btBackground_Click(object sender, EventArgs e)
        {
            // Пользовательские цвета
            var colors = global::StartScreenTilesColorChanger.Properties.Settings.Default.colors;
            if (colors != "")
            {
                // The setting holds ARGB integers separated by ';'. An entry that fails to parse
                // becomes 0, which appears as black in the dialog's BGR (OLE) format.
                var cols = colors.Split(';');
                var colins = new int[cols.Length];
                for (int i = 0; i < cols.Length; i++)
                {
                    int intc;
                    if (!int.TryParse(cols[i], out intc)) intc = 0;
                    var _c = Color.FromArgb(intc);
                    colins[i] = ColorTranslator.ToOle(_c);
                }
                cdColor.CustomColors = colins;
            }
            // Выбор цвета
            if (cdColor.ShowDialog() == DialogResult.OK)
            {
                // The colour chosen in the dialog is the background that the preview and Save
                // read.
                pbPreview.Refresh();
                // Пользовательские цвета
                colors = "";
                // The custom colours are written back in the same ';'-separated ARGB form and
                // saved, so they come back the next time the dialog opens.
                for (var i = 0; i < cdColor.CustomColors.Length; i++)
                {
                    if (colors != "") colors += ';';
                    var _c = ColorTranslator.FromOle(cdColor.CustomColors[i]);
                    colors += _c.ToArgb().ToString();
                }
                global::StartScreenTilesColorChanger.Properties.Settings.Default.colors = colors;
                global::StartScreenTilesColorChanger.Properties.Settings.Default.Save();
            }
        }
        private void rbForeground_CheckedChanged(object sender, EventArgs e)
        {
            pbPreview.Refresh();
        }
        private void btAbout_Click(object sender, EventArgs e)
        {
            var info = new FormAbout();
            info.ShowDialog();
        }
        private void FormMain_DragEnter(object sender, DragEventArgs e)
        {
            // Link is offered where the source allows it, as Explorer does; a source that allows
            // only Copy (Mono on X11) gets Copy. Any other drag data leaves the effect at None and
            // the drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, true)) e.Effect = (e.AllowedEffect & DragDropEffects.Link) != 0 ? DragDropEffects.Link : DragDropEffects.Copy;
        }
        private void FormMain_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is used, and only if its extension is ".lnk" in any
            // letter case. Any other drop is ignored. Assigning through the property refreshes the
            // form.
            if ((((string[])e.Data.GetData(DataFormats.FileDrop)).Length > 0) && (Path.GetExtension((((string[])e.Data.GetData(DataFormats.FileDrop))[0])).ToLower() == ".lnk")) ShortcutFilename = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
        }
        private void cxShowCaption_CheckedChanged(object sender, EventArgs e)
        {
            pbPreview.Refresh();
        }
        private void pbPreview_Paint(object sender, PaintEventArgs e)
        {
            // Рисуем фон иконки
            var clrBackground = cdColor.Color;
            // The outer 120x120 rectangle is a paler gradient running the opposite way. The inner
            // 118x118 fill is inset one pixel, which leaves a 1-pixel frame. Both gradients span
            // 140 units, so their ends fall outside the square.
            var clrLight = ControlPaint.Light(clrBackground, 0.4f);
            using (var b1 = new LinearGradientBrush(new Point(140, 140), new Point(0, 0), ControlPaint.Light(clrBackground, 0.6f), ControlPaint.Light(clrLight, 0.6f)))
                e.Graphics.FillRectangle(b1, 0, 0, 120, 120);
            using (var b2 = new LinearGradientBrush(new Point(0, 0), new Point(140, 140), clrBackground, clrLight))
                e.Graphics.FillRectangle(b2, 1, 1, 118, 118);

            var name = shortcutFilename == "" ? "Название" : Path.GetFileNameWithoutExtension(shortcutFilename);
            // The caption is measured even when it is hidden, because the icon's vertical position
            // below subtracts its height.
            var size = e.Graphics.MeasureString(name, SystemFonts.MessageBoxFont).ToSize();
            // Выводим название
            if (cxShowCaption.Checked)
            {
                // The caption sits in an 88-wide box starting at x=16 with its bottom at y=112. It
                // is white for a light foreground and black otherwise.
                using (var format = new StringFormat { Trimming = StringTrimming.EllipsisCharacter })
                    e.Graphics.DrawString(name, SystemFonts.MessageBoxFont, rbLight.Checked ? Brushes.White : Brushes.Black, new Rectangle(16, 112 - size.Height, 88, size.Height), format);
            }

            // Выводим иконку
            var file = shortcutFilename == "" ? Application.ExecutablePath : TargetFilename;
            // Any failure to read icons is swallowed, and the preview then shows no icon.
            List<IconTools.IconInfo> icons = null;
            try
            {
                icons = IconTools.Icons.GetIcons(file, true, -1);
            }
            catch { }
            if (icons != null)
            {
                // The first 48-pixel entry found is kept, and a later 48-pixel one replaces it
                // only with a higher bit depth. Without any 48-pixel entry, the last 32-pixel
                // entry is used, and other sizes are ignored. For example, the list 32/8, 48/8,
                // 48/32 picks 48/32.
                IconTools.IconInfo icon = null;
                foreach (var _i in icons)
                {
                    if (_i.Width == 48)
                    {
                        if (icon != null && icon.Width == 48)
                        {
                            if (icon.BitsPerPixel < _i.BitsPerPixel) icon = _i;
                        }
                        else icon = _i;
                    }
                    else if (_i.Width == 32)
                    {
                        if (icon == null)
                        {
                            icon = _i;
                        }
                        else if (icon.Width != 48)
                        {
                            icon = _i;
                        }
                    }
                }
                if (icon != null)
                {
                    // The bitmap is centred horizontally and raised to leave room for the caption.
                    // For a 48-pixel icon with 15-pixel text, (120-48-15-8)/2 = 24.
                    using (var bmp = IconTools.Icons.GetIcon(icon))
                        if (bmp != null) e.Graphics.DrawImage(bmp, (120 - bmp.Width) / 2, (120 - bmp.Height - size.Height - 8) / 2);
                }
            }
        }
    }
}
