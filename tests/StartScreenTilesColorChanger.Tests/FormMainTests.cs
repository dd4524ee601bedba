/*
 * Drives the program without a user. The window is either started through the assembly's entry
 * point or built directly, and its drag handlers are called by reflection with hand-made drag
 * events. Shortcuts, manifests and copies of the program go into a temporary folder made for each
 * test, which Dispose removes. The remaining tests call TileTools and Icons directly on those
 * files and on the program's own executable.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using IconTools;
using StartScreenTilesColorChanger;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StartScreenTilesColorChanger.Tests
{
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own randomly named
        /// folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// The program's own executable, which holds the icons the tests expect; it is copied as a
        /// drop target or read directly.
        /// </summary>
        private static readonly string exe = typeof(FormMain).Assembly.Location;

        public FormMainTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // Recursive, so the shortcut, manifest and program copy a test leaves behind go with
            // the folder.
            Directory.Delete(dir, true);
        }

        private static void RunProgram(params string[] args)
        {
            // Calls Main as the command line would. With no arguments it blocks in Application.Run
            // until the form closes.
            typeof(FormMain).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Searches all nested controls; indexing [0] throws when no control has that name.
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Hands a file to one of the form's drag handlers as a source that allows only Copy, as
        /// Mono on X11 does, and returns the event's effect.
        /// </summary>
        private static DragDropEffects Drag(Form form, string handler, string filename)
        {
            // The effect starts at None, so a handler must set it itself for the caller to see
            // Copy.
            var e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { filename }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
            typeof(FormMain).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, e });
            return e.Effect;
        }

        /// <summary>
        /// A shell link with an empty LinkTargetIDList and a LinkInfo whose local base path is
        /// target's folder and whose common path suffix is its file name.
        /// </summary>
        private string WriteShortcut(string target)
        {
            var lnk = Path.Combine(dir, "Program.lnk");
            // Two NUL-terminated strings, folder then separator plus file name; for
            // C:\T\Program.exe that gives "C:\T", NUL, "\Program.exe", NUL, which ShortcutParser
            // joins back into the full path.
            var path = Encoding.Default.GetBytes(Path.GetDirectoryName(target) + "\0" + Path.DirectorySeparatorChar + Path.GetFileName(target) + "\0");
            using (var writer = new BinaryWriter(File.Create(lnk)))
            {
                writer.Write(0x4C);
                writer.Write(new Guid("00021401-0000-0000-c000-000000000046").ToByteArray());
                // Offset 0x4C is the header size; the 24 bytes written so far are the size, the
                // CLSID and the flags, and the zeros fill the rest.
                writer.Write(0x3); // HasLinkTargetIDList, HasLinkInfo
                writer.Write(new byte[0x4C - 24]);
                // ShortcutParser reads this size and skips that many bytes, here only the terminal
                // ID, so LinkInfo follows straight after.
                writer.Write((short)2); // IDListSize
                writer.Write((short)0); // TerminalID
                writer.Write(0x1C + path.Length); // LinkInfoSize
                writer.Write(0x1C); // LinkInfoHeaderSize
                writer.Write(0x1); // VolumeIDAndLocalBasePath
                writer.Write(0); // VolumeIDOffset
                // Offsets count from the start of LinkInfo; 0x1C is its seven four-byte header
                // fields, so the strings begin right after the header.
                writer.Write(0x1C); // LocalBasePathOffset
                // Skipped by the parser; it lies between the local base path offset and the suffix
                // offset.
                writer.Write(0);
                // The folder's character count plus its NUL; this matches its byte count only
                // while each character encodes to one byte.
                writer.Write(0x1C + Path.GetDirectoryName(target).Length + 1); // CommonPathSuffixOffset
                writer.Write(path);
            }
            return lnk;
        }

        [Fact]
        public void StartShowsEmptyForm()
        {
            string title = null;
            bool[] state = null;
            EventHandler idle = null;
            // Idle first fires once the message loop runs. The handler unsubscribes so it acts
            // only once, and closing the form ends Application.Run.
            idle = (s, e) =>
            {
                Application.Idle -= idle;
                var form = Application.OpenForms[0];
                title = form.Text;
                state = new[] { Find<Label>(form, "lbInfo").Visible, Find<Label>(form, "lbProgramValue").Visible,
                    Find<GroupBox>(form, "gbParams").Enabled, Find<Button>(form, "btSave").Enabled };
                form.Close();
            };
            Application.Idle += idle;
            RunProgram();

            Assert.Equal("Смена цвета фона плиток", title);
            // Before any drop: the hint shows, the program label is hidden, and the settings and
            // the save button are disabled.
            Assert.Equal(new[] { true, false, false, false }, state);
        }

        [Fact]
        public void DroppedShortcutShowsProgramTileAndIcon()
        {
            var target = Path.Combine(dir, "Program.exe");
            File.Copy(exe, target);
            // Every value differs from the TileTools defaults, so the checks below show the
            // manifest was read.
            File.WriteAllText(Path.Combine(dir, "Program.VisualElementsManifest.xml"),
                "<Application><VisualElements BackgroundColor=\"#1e90ff\" ShowNameOnSquare150x150Logo=\"off\" ForegroundText=\"dark\"/></Application>");
            using (var form = new FormMain())
            {
                // Showing the form creates its controls' handles before the drag and the drawing.
                form.Show();
                var lnk = WriteShortcut(target);
                // The source allows only Copy, so DragEnter must choose that effect for the drop
                // to be offered.
                Assert.Equal(DragDropEffects.Copy, Drag(form, "FormMain_DragEnter", lnk));
                Drag(form, "FormMain_DragDrop", lnk);

                Assert.Equal(target, Find<Label>(form, "lbProgramValue").Text);
                Assert.True(Find<GroupBox>(form, "gbParams").Enabled);
                Assert.True(Find<Button>(form, "btSave").Enabled);
                Assert.True(Find<Button>(form, "btRestoreDefault").Enabled);
                Assert.True(Find<RadioButton>(form, "rbDark").Checked);
                Assert.False(Find<CheckBox>(form, "cxShowCaption").Checked);

                var preview = Find<PictureBox>(form, "pbPreview");
                var bmp = new Bitmap(120, 120);
                preview.DrawToBitmap(bmp, new Rectangle(0, 0, 120, 120));
                // the icon is drawn at the centre, on the tile's colour near its corner
                Assert.Equal(Color.FromArgb(0x2d, 0x7d, 0x9a).ToArgb(), bmp.GetPixel(60, 50).ToArgb());
                // The corner pixel carries BackgroundColor #1e90ff from the manifest; the centre
                // colour is the same one the icon test finds in the 48-px image.
                Assert.Equal(Color.FromArgb(0x1e, 0x90, 0xff).ToArgb(), bmp.GetPixel(1, 1).ToArgb());
            }
        }

        [Fact]
        public void DroppedFileThatIsNotShortcutLeavesNoProgram()
        {
            var lnk = Path.Combine(dir, "Program.lnk");
            File.WriteAllText(lnk, "not a shell link");
            using (var form = new FormMain())
            {
                // Reflection would wrap an escaping exception, so the handler itself must absorb
                // ShortcutParser's rejection of the bad header.
                Drag(form, "FormMain_DragDrop", lnk);

                Assert.Equal("...", Find<Label>(form, "lbProgramValue").Text);
                Assert.False(Find<Button>(form, "btSave").Enabled);
            }
        }

        [Fact]
        public void ElevatedCopySavesAndRestoresManifest()
        {
            // The target is never created; neither ShortcutParser nor Main opens it.
            var lnk = WriteShortcut(Path.Combine(dir, "Program.exe"));
            var manifest = Path.Combine(dir, "Program.VisualElementsManifest.xml");
            // An old time, so the check below proves Main touched the shortcut.
            File.SetLastWriteTime(lnk, new DateTime(2020, 1, 1));

            // Five arguments take the write branch; the two-argument call below deletes the
            // manifest.
            RunProgram(lnk, manifest, "#0ac805", "dark", "off");
            var tile = new TileTools();
            tile.LoadVisualStyles(manifest);
            Assert.Equal("#0ac805", tile.BackColor);
            Assert.Equal("dark", tile.ForeText);
            Assert.False(tile.ShowTitle);
            Assert.True(File.GetLastWriteTime(lnk) > DateTime.Now.AddMinutes(-1));

            RunProgram(lnk, manifest);
            Assert.False(File.Exists(manifest));
        }

        [Fact]
        public void MissingManifestKeepsDefaults()
        {
            var tile = new TileTools();
            // File.Exists is false for "", so LoadVisualStyles returns before reading anything.
            tile.LoadVisualStyles("");
            Assert.Equal("#808080", tile.BackColor);
            Assert.Equal("light", tile.ForeText);
            Assert.True(tile.ShowTitle);
        }

        [Fact]
        public void IconsOfProgramListedInOrderAndDrawn()
        {
            // Sorted, the three images come in order 16, 32, 48, so icons[2] is the 48-px one.
            var icons = Icons.GetIcons(exe, true);
            Assert.Equal(new[] { 16, 32, 48 }, icons.ConvertAll(i => i.Width));
            Assert.Equal(new[] { 16, 32, 48 }, icons.ConvertAll(i => i.Height));

            var bmp = Icons.GetIcon(icons[2]);
            Assert.Equal(new Size(48, 48), bmp.Size);
            Assert.Equal(Color.FromArgb(0x2d, 0x7d, 0x9a).ToArgb(), bmp.GetPixel(24, 24).ToArgb());
        }

        [Fact]
        public void IconsOfFileThatIsNotProgramThrow()
        {
            var file = Path.Combine(dir, "file.exe");
            File.WriteAllText(file, "not a PE image");
            // Its first two bytes are not "MZ", so FindResources throws before any section is
            // read; ThrowsAny accepts any exception type.
            Assert.ThrowsAny<Exception>(() => Icons.GetIcons(file, true));
        }
    }
}
