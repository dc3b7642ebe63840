/*
 * Drives the plug-in through xUnit tests that each open a Super_Window with SuperWindowPlugin.Run,
 * reach its Work panel's TreeView and context menu, and check the nodes and workspace.ini. The
 * constructor gives each test its own new working folder and removes the settings folder, so a
 * test starts either with no ini or with one written by Save before Open. Texts turns nodes into
 * "text imageIndex" strings, so one assertion checks both label and icon. Dispose closes each
 * Super_Window still open, and parallel runs are off because tests share the settings folder, the
 * working directory and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ClassLibrary1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// One test a job of the plug-in, then the branches those jobs rest on. Each test starts like a
    /// new profile (HOME is a temporary folder, set by the test command) in a new working folder.
    /// </summary>
    public class JobTests : IDisposable
    {
        /// <summary>
        /// Computed once from the user profile folder, so every test reads and writes the same
        /// settings folder and ini file.
        /// </summary>
        static readonly string Settings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "AppData", "Local", "PmxEditor_Super Window");
        static readonly string Ini = Path.Combine(Settings, "workspace.ini");
        /// <summary>
        /// xUnit builds a new JobTests for each test, so each test gets a new random folder.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public JobTests()
        {
            Directory.CreateDirectory(dir);
            // Relative paths such as "C:\\" below now resolve inside this folder, so a test sees
            // only the drives it creates.
            Environment.CurrentDirectory = dir;
            // Drive C: stands here as a folder named "C:\" in the working folder.
            Directory.CreateDirectory("C:\\");
            // With no settings folder, Open behaves as on a first start unless the test calls Save
            // first.
            if (Directory.Exists(Settings))
            {
                Directory.Delete(Settings, true);
            }
        }

        public void Dispose()
        {
            // ToList copies the forms first, because closing a form removes it from
            // Application.OpenForms while the loop is still walking them.
            foreach (Super_Window window in Application.OpenForms.OfType<Super_Window>().ToList())
            {
                window.Close();
            }
        }

        string Folder(string name)
        {
            // FullName gives the absolute path that node texts and ini lines are compared with.
            return Directory.CreateDirectory(Path.Combine(dir, name)).FullName;
        }

        static void Save(string text)
        {
            Directory.CreateDirectory(Settings);
            File.WriteAllText(Ini, text);
        }

        static TreeView Open()
        {
            // Last picks the window just opened, since earlier windows from the same test may
            // still be open.
            new SuperWindowPlugin().Run(null);
            Work work = Application.OpenForms.OfType<Super_Window>().Last().Controls.OfType<Work>().Single();
            return work.Controls.OfType<TreeView>().Single();
        }

        static void Select(TreeView tree, TreeNode node)
        {
            // Clearing first makes the next set a real change, so selecting the same node again
            // still counts as a new selection.
            tree.SelectedNode = null;
            tree.SelectedNode = node;
        }

        static string[] Texts(TreeNodeCollection nodes)
        {
            // For example, a root shown with image 1 gives "C:\ 1", and a subfolder gives "sub 0".
            return nodes.Cast<TreeNode>().Select(n => n.Text + " " + n.ImageIndex).ToArray();
        }

        static void Click(TreeView tree, string item)
        {
            // Single fails the test if the panel's menu holds no item with that text, or more than
            // one.
            tree.Parent.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
        }

        [Fact]
        public void RegisterAsksForAMenuEntryAndNoRunAtStartUp()
        {
            PEPlugin.PEPluginOption option = new SuperWindowPlugin().Option;
            Assert.True(option.RegisterMenu);
            Assert.False(option.Bootup);
            Assert.Equal("Super Window", option.RegisterMenuText);
        }

        [Fact]
        public void EachRunOpensANewSuperWindowHoldingWork()
        {
            SuperWindowPlugin plugin = new SuperWindowPlugin();
            // Two runs of one plug-in object must give two separate windows.
            plugin.Run(null);
            plugin.Run(null);
            List<Super_Window> windows = Application.OpenForms.OfType<Super_Window>().ToList();
            Assert.Equal(2, windows.Count);
            Assert.All(windows, w => Assert.Equal("Super Window", w.Text));
            Assert.All(windows, w => Assert.True(w.Controls.OfType<Work>().Single().Visible));
        }

        [Fact]
        public void FirstStartListsCThenExistingDrivesDToZThenAB()
        {
            // Together with C:, the expected order is C: first, then D: to Z:, then A: and B:,
            // listing only drives that exist.
            Directory.CreateDirectory("A:\\");
            Directory.CreateDirectory("E:\\");
            Assert.Equal(new[] { "C:\\ 1", "E:\\ 1", "A:\\ 1" }, Texts(Open().Nodes));
            // A folder with no drive at all: C:\ is listed still.
            Environment.CurrentDirectory = Folder("none");
            Assert.Equal(new[] { "C:\\ 1" }, Texts(Open().Nodes));
        }

        [Fact]
        public void RestoreTakesTheSavedRootsInFileOrderSkippingBlankLines()
        {
            string a = Folder("a"), b = Folder("bä"), gone = Path.Combine(dir, "gone");
            // The blank line must be dropped, and a missing folder is still listed; the "ä" checks
            // that non-ASCII paths are read back intact.
            Save(b + "\r\n\r\n" + a + "\r\n" + gone + "\r\n");
            Assert.Equal(new[] { b + " 1", a + " 1", gone + " 1" }, Texts(Open().Nodes));
        }

        [Fact]
        public void SelectingANodeListsItsSubfoldersThenItsFilesFromDisk()
        {
            string root = Folder("root");
            Directory.CreateDirectory(Path.Combine(root, "sub", "deeper"));
            File.WriteAllText(Path.Combine(root, "a.txt"), "");
            Save(root);
            TreeView tree = Open();
            TreeNode node = tree.Nodes[0];
            Select(tree, node);
            // Subfolders come before files, with image 0 for a folder and 4 for a .txt file.
            Assert.Equal(new[] { "sub 0", "a.txt 4" }, Texts(node.Nodes));
            Select(tree, node.Nodes[0]);
            Assert.Equal(new[] { "deeper 0" }, Texts(node.Nodes[0].Nodes));

            // Swapping a.txt for b.txt and selecting the root again shows that the children are
            // rebuilt from disk on each selection.
            File.Delete(Path.Combine(root, "a.txt"));
            File.WriteAllText(Path.Combine(root, "b.txt"), "");
            Select(tree, node);
            Assert.Equal(new[] { "sub 0", "b.txt 4" }, Texts(node.Nodes));
        }

        [Fact]
        public void AFolderThatCannotBeReadListsNothing()
        {
            string root = Folder("root");
            Directory.CreateDirectory(Path.Combine(root, "sub", "deeper"));
            Save(root);
            TreeView tree = Open();
            Select(tree, tree.Nodes[0]);
            TreeNode sub = tree.Nodes[0].Nodes[0];
            Select(tree, sub);
            // After sub is deleted, selecting it again must leave it with no children rather than
            // throw.
            Directory.Delete(Path.Combine(root, "sub"), true);
            Select(tree, sub);
            Assert.Empty(sub.Nodes);
        }

        [Fact]
        public void FileIconsFollowTheExtensionInUpperOrLowerCaseOnly()
        {
            // Keys are the file names to create and values the expected image index; "a.Txt" gets
            // 3, like an unknown extension or none, because only the all-lower and all-upper forms
            // match.
            Dictionary<string, int> icons = new Dictionary<string, int>
            {
                { "a.txt", 4 }, { "a.TXT", 4 }, { "a.html", 2 }, { "a.HTML", 2 },
                { "a.mp3", 6 }, { "a.WAV", 6 }, { "a.aac", 6 },
                { "a.mp4", 5 }, { "a.AVI", 5 }, { "a.wmv", 5 }, { "a.flv", 5 },
                { "a.jpg", 7 }, { "a.PNG", 7 }, { "a.gif", 7 }, { "a.tiff", 7 }, { "a.jpeg", 7 }, { "a.BMP", 7 },
                { "a.exe", 8 }, { "a.LNK", 9 }, { "a.pmd", 10 }, { "a.PMX", 10 },
                { "a.Txt", 3 }, { "a.zip", 3 }, { "a", 3 },
            };
            string root = Folder("root");
            foreach (string name in icons.Keys)
            {
                File.WriteAllText(Path.Combine(root, name), "");
            }
            Save(root);
            TreeView tree = Open();
            Select(tree, tree.Nodes[0]);
            Assert.Equal(icons, tree.Nodes[0].Nodes.Cast<TreeNode>().ToDictionary(n => n.Text, n => n.ImageIndex));
        }

        /// <summary>
        /// Answers the folder dialog once it is open: OK on the named folder of its tree, or Cancel.
        /// </summary>
        static void AnswerFolderDialog(string folder)
        {
            // The click that opens the dialog does not return until it closes, so the answer is
            // queued on a timer, started before that click, that fires from inside the dialog's
            // message loop.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Stopping at once makes the handler answer only one dialog.
                timer.Stop();
                Form dialog = Application.OpenForms.Cast<Form>().Last();
                if (folder == null)
                {
                    dialog.CancelButton.PerformClick();
                    return;
                }
                TreeView folders = dialog.Controls.OfType<TreeView>().Single();
                // Only the first level under the dialog's top node is searched, so the folder must
                // be a direct child of it, as Personal is.
                folders.SelectedNode = folders.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == folder);
                dialog.AcceptButton.PerformClick();
            };
            timer.Start();
        }

        [Fact]
        public void AddRootAppendsTheChosenFolderAndSavesAtOnce()
        {
            TreeView tree = Open();
            AnswerFolderDialog("Personal");
            Click(tree, "ルートフォルダを追加");
            string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The chosen folder is appended after C:\, and the ini is written with both roots,
            // each line ending in CRLF.
            Assert.Equal(new[] { "C:\\ 1", home + " 1" }, Texts(tree.Nodes));
            Assert.Equal("C:\\\r\n" + home + "\r\n", File.ReadAllText(Ini));
        }

        [Fact]
        public void CancelInTheFolderDialogChangesNothing()
        {
            TreeView tree = Open();
            AnswerFolderDialog(null);
            Click(tree, "ルートフォルダを追加");
            Assert.Equal(new[] { "C:\\ 1" }, Texts(tree.Nodes));
            // No ini at all shows that cancelling neither added a root nor saved.
            Assert.False(File.Exists(Ini));
        }

        [Fact]
        public void DeleteOrTheDeleteKeyRemovesTheSelectedRootAndSavesTheRest()
        {
            string a = Folder("a"), b = Folder("b"), c = Folder("c");
            Save(a + "\r\n" + b + "\r\n" + c + "\r\n");
            TreeView tree = Open();
            tree.SelectedNode = tree.Nodes[0];
            Click(tree, "削除");
            Assert.Equal(new[] { b + " 1", c + " 1" }, Texts(tree.Nodes));
            Assert.Equal(b + "\r\n" + c + "\r\n", File.ReadAllText(Ini));

            tree.SelectedNode = tree.Nodes[1];
            // The message loop hands a key down to the focused control this way.
            Message key = Message.Create(tree.Handle, 0x100, (IntPtr)Keys.Delete, IntPtr.Zero);
            // PreProcessMessage runs the Delete key through the control's key handling without the
            // window needing focus.
            tree.PreProcessMessage(ref key);
            Assert.Equal(new[] { b + " 1" }, Texts(tree.Nodes));
            Assert.Equal(b + "\r\n", File.ReadAllText(Ini));

            tree.SelectedNode = tree.Nodes[0];
            Click(tree, "削除");
            // Removing the last root leaves an empty ini, and a new window then lists no roots,
            // unlike the first start with no ini, which lists C:\.
            Assert.Equal("", File.ReadAllText(Ini));
            Assert.Empty(Open().Nodes);
        }

        [Fact]
        public void DeleteOnAChildNodeOrWithNothingSelectedChangesNothing()
        {
            string root = Folder("root");
            Directory.CreateDirectory(Path.Combine(root, "sub"));
            Save(root);
            TreeView tree = Open();
            Select(tree, tree.Nodes[0]);
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            Click(tree, "削除");
            tree.SelectedNode = null;
            Click(tree, "削除");
            Assert.Equal(new[] { root + " 1" }, Texts(tree.Nodes));
            Assert.Equal(new[] { "sub 0" }, Texts(tree.Nodes[0].Nodes));
            // The ini still holds exactly what Save wrote, with no trailing CRLF, so nothing was
            // rewritten.
            Assert.Equal(root, File.ReadAllText(Ini));
        }

        [Fact]
        public void DraggingANodeOffersItsFullPathAsAFileDrop()
        {
            string root = Folder("root");
            Directory.CreateDirectory(Path.Combine(root, "Music"));
            File.WriteAllText(Path.Combine(root, "Music", "a.mp3"), "");
            Save(root);
            TreeView tree = Open();
            Select(tree, tree.Nodes[0]);
            Select(tree, tree.Nodes[0].Nodes[0]);
            // Expanding makes the file's node visible, so that its Bounds give a real point to
            // press on.
            tree.ExpandAll();
            Rectangle song = tree.Nodes[0].Nodes[0].Nodes[0].Bounds;

            Form target = new Form { AllowDrop = true, StartPosition = FormStartPosition.Manual, Location = new Point(1000, 700) };
            string[] dropped = null;
            DragDropEffects allowed = DragDropEffects.None;
            target.DragEnter += (s, e) => e.Effect = DragDropEffects.Copy;
            target.DragDrop += (s, e) => { dropped = (string[])e.Data.GetData(DataFormats.FileDrop); allowed = e.AllowedEffect; };
            target.Show();
            Application.DoEvents();

            // A real drag with the mouse, from the node over to the target.
            Point from = tree.PointToScreen(new Point(song.X + 5, song.Y + song.Height / 2)), to = target.PointToScreen(new Point(50, 50));
            // The 10-pixel move after pressing starts the drag, and the pauses give the drag loop
            // time to see each move before the release over the target.
            Process.Start("xdotool", string.Format("mousemove {0} {1} mousedown 1 sleep 0.3 mousemove {2} {1} sleep 0.3 mousemove {3} {4} sleep 0.5 mousemove {5} {6} sleep 0.5 mouseup 1",
                from.X, from.Y, from.X + 10, to.X, to.Y, to.X + 5, to.Y + 5));
            Stopwatch clock = Stopwatch.StartNew();
            // Messages are pumped so DragDrop can run on this thread; after 10 seconds the loop
            // gives up, dropped stays null and the assertion fails.
            while (dropped == null && clock.Elapsed.TotalSeconds < 10)
            {
                Application.DoEvents();
            }
            target.Close();
            Assert.Equal(new[] { Path.Combine(root, "Music", "a.mp3") }, dropped);
            Assert.Equal(DragDropEffects.Copy | DragDropEffects.Move, allowed);
        }

        [Fact]
        public void ClosingWritesTheRootsOneALineWithCrLfInUtf8()
        {
            string a = Folder("a"), b = Folder("bä");
            // Saved with LF only and no final newline, so the file after closing shows that it was
            // rewritten.
            Save(a + "\n" + b);
            Open();
            Application.OpenForms.OfType<Super_Window>().Single().Close();
            // TrimStart drops a leading UTF-8 byte order mark, so the check passes with or without
            // one.
            Assert.Equal(a + "\r\n" + b + "\r\n", Encoding.UTF8.GetString(File.ReadAllBytes(Ini)).TrimStart('\uFEFF'));
        }
    }
}
