/*
 * A borderless WinForms form that shows a folder tree, with a list of root folders kept one per
 * line in workspace.ini under the user profile's AppData\Local\PmxEditor_Super Window folder. On
 * load it reads that file into root nodes; if the file is absent it shows C:\ and every other
 * existing drive root instead. A hidden listBox1 holds the same roots in the same order as the
 * tree, and workspace.ini is rewritten from it when a root is added or deleted and when the form
 * closes. Selecting a node lists its subfolders and files as children, and dragging a node offers
 * its path as a file drop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ClassLibrary1
{
    /// <summary>
    /// The form's controls, event wiring and icon list are all built by InitializeComponent, and
    /// every handler below works on those controls.
    /// </summary>
    public class Work : Form
    {

        /// <summary>
        /// Icons are chosen by index: 1 for roots, 0 for subfolders, and 2 to 10 for files by
        /// extension in treeView1_AfterSelect_1.
        /// </summary>
        private ImageList imageList2;
        private ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Context-menu item whose Click handler adds a root folder chosen in folderBrowserDialog1.
        /// </summary>
        private ToolStripMenuItem 新しいフォルダを選択ToolStripMenuItem;
        /// <summary>
        /// Context-menu item, also bound to the Delete key, whose Click handler removes a selected
        /// root node.
        /// </summary>
        private ToolStripMenuItem 削除ToolStripMenuItem;
        private FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// Hidden list of root paths kept in the same order as the tree's root nodes, so a root's
        /// Index is also its list position; workspace.ini is built from this list.
        /// </summary>
        private ListBox listBox1;
        private TreeView treeView1;
        /// <summary>
        /// Hidden box that holds the path of the last selected node.
        /// </summary>
        private TextBox textBox1;
        /// <summary>
        /// Hidden box used only to split the text of workspace.ini into lines.
        /// </summary>
        private RichTextBox richTextBox1;
        /// <summary>
        /// Root list joined with "\r\n" before it is written to workspace.ini.
        /// </summary>
        String data1 = "";

        /// <summary>
        /// Holds the profile folder until Form2_Load appends the settings subfolder, so the write
        /// handlers depend on Load having run first.
        /// </summary>
        String settingsFolder = Environment.GetFolderPath(
    Environment
        .SpecialFolder.UserProfile);
        /// <summary>
        /// Owns the image list and context menu so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Work()
        {
            InitializeComponent();
        }

        private void Form2_Load(object sender, EventArgs e)
        {
            // Appended here instead of in the field initializer, so the path is built once per
            // form load.
            settingsFolder = settingsFolder + "\\AppData\\Local\\" + "PmxEditor_Super Window";
            // CreateDirectory also makes any missing parent folders and does nothing if the folder
            // is already there.
            System.IO.Directory.CreateDirectory(settingsFolder);
            if (System.IO.File.Exists(settingsFolder + "\\workspace.ini"))
            {
                //保存されたフォルダをtreeViewに
                System.IO.StreamReader sr = new System.IO.StreamReader(settingsFolder + "\\workspace.ini", System.Text.Encoding.GetEncoding("UTF-8"));
                // richTextBox1.Lines then gives the file one line per element; for a file holding
                // "C:\" and "D:\" each followed by a line break, the lines are "C:\", "D:\" and a
                // final "".
                richTextBox1.Text = sr.ReadToEnd();
                sr.Close();
                string folderpath = "";
                TreeNode node2 = new TreeNode(folderpath);
                string line = "";
                for (int i = 0; i < richTextBox1.Lines.Length; i++)
                {
                    line = richTextBox1.Lines[i];
                    // Blank lines, such as the empty one after the last line break, are skipped so
                    // they never become root nodes.
                    if (line == "")
                    { }
                    else
                    {
                        folderpath = line;
                        treeView1.Nodes.Add("", line, 1, 1);
                        // Tree and list are filled in one step, which keeps their indexes matched
                        // for the delete handler.
                        listBox1.Items.Add(line);
                    }
                }
                // A missing last root, or a file of blank lines (folderpath ""), is no error.
                try
                {
                    foreach (string sub in Directory.GetDirectories(folderpath))
                    {
                        node2.Nodes.Add(Path.GetFileName(sub));
                    }
                }
                catch (Exception)
                {
                }

            }
            else
            {
                // With no saved workspace the view starts from drive roots, and C:\ is added
                // without checking that it exists.
                data1 = "C:\\";
                listBox1.Items.Add("C:\\");
                //データが無いのでドライブを表示させてみる。
                #region driveadd

                treeView1.Nodes.Clear();
                string folderName = (data1 ?? "");
                TreeNode node = new TreeNode(folderName);
                treeView1.Nodes.Add("", folderName, 1, 1);
                // Drives D to Z and then A and B are added only if Directory.Exists finds their
                // root, each to the list and the tree in the same order; on a machine with C: and
                // E: the roots are C:\ then E:\.
                if (System.IO.Directory.Exists("D:\\"))
                {
                    listBox1.Items.Add("D:\\");
                    treeView1.Nodes.Add("", "D:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("E:\\"))
                {
                    listBox1.Items.Add("E:\\");
                    treeView1.Nodes.Add("", "E:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("F:\\"))
                {
                    listBox1.Items.Add("F:\\");
                    treeView1.Nodes.Add("", "F:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("G:\\"))
                {
                    listBox1.Items.Add("G:\\");
                    treeView1.Nodes.Add("", "G:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("H:\\"))
                {
                    listBox1.Items.Add("H:\\");
                    treeView1.Nodes.Add("", "H:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("I:\\"))
                {
                    listBox1.Items.Add("I:\\");
                    treeView1.Nodes.Add("", "I:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("J:\\"))
                {
                    listBox1.Items.Add("J:\\");
                    treeView1.Nodes.Add("", "J:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("K:\\"))
                {
                    listBox1.Items.Add("K:\\");
                    treeView1.Nodes.Add("", "K:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("L:\\"))
                {
                    listBox1.Items.Add("L:\\");
                    treeView1.Nodes.Add("", "L:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("M:\\"))
                {
                    listBox1.Items.Add("M:\\");
                    treeView1.Nodes.Add("", "M:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("N:\\"))
                {
                    listBox1.Items.Add("N:\\");
                    treeView1.Nodes.Add("", "N:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("O:\\"))
                {
                    listBox1.Items.Add("O:\\");
                    treeView1.Nodes.Add("", "O:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("P:\\"))
                {
                    listBox1.Items.Add("P:\\");
                    treeView1.Nodes.Add("", "P:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("Q:\\"))
                {
                    listBox1.Items.Add("Q:\\");
                    treeView1.Nodes.Add("", "Q:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("R:\\"))
                {
                    listBox1.Items.Add("R:\\");
                    treeView1.Nodes.Add("", "R:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("S:\\"))
                {
                    listBox1.Items.Add("S:\\");
                    treeView1.Nodes.Add("", "S:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("T:\\"))
                {
                    listBox1.Items.Add("T:\\");
                    treeView1.Nodes.Add("", "T:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("U:\\"))
                {
                    listBox1.Items.Add("U:\\");
                    treeView1.Nodes.Add("", "U:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("V:\\"))
                {
                    listBox1.Items.Add("V:\\");
                    treeView1.Nodes.Add("", "V:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("W:\\"))
                {
                    listBox1.Items.Add("W:\\");
                    treeView1.Nodes.Add("", "W:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("X:\\"))
                {
                    listBox1.Items.Add("X:\\");
                    treeView1.Nodes.Add("", "X:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("Y:\\"))
                {
                    listBox1.Items.Add("Y:\\");
                    treeView1.Nodes.Add("", "Y:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("Z:\\"))
                {
                    listBox1.Items.Add("Z:\\");
                    treeView1.Nodes.Add("", "Z:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("A:\\"))
                {
                    listBox1.Items.Add("A:\\");
                    treeView1.Nodes.Add("", "A:\\", 1, 1);
                }
                if (System.IO.Directory.Exists("B:\\"))
                {
                    listBox1.Items.Add("B:\\");
                    treeView1.Nodes.Add("", "B:\\", 1, 1);
                }

                // ツリービュー上のフォルダを展開する
                // A missing C:\ is no error either.
                try
                {
                    foreach (string sub in System.IO.Directory.GetDirectories(folderName))
                    {
                        node.Nodes.Add(System.IO.Path.GetFileName(sub));
                    }
                }
                catch (Exception)
                {
                }
                #endregion
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }
        /// <summary>
        /// The AfterSelect handler wired in InitializeComponent; it rebuilds the selected node's
        /// children from the file system each time the node is selected.
        /// </summary>
        private void treeView1_AfterSelect_1(object sender, TreeViewEventArgs e)
        {
            if (treeView1.SelectedNode.Parent == null)
            {

            }
            // FullPath joins the texts from the root down with the tree's path separator, e.g.
            // root "D:\Models" and child "a" give "D:\Models\a".
            string folderName = e.Node.FullPath;
            string hantei = "";
            if (folderName.Length == 0)
            {

            }
            else
            {
                hantei = folderName.Substring(0, 1);
            }
            string kaku = "";
            string driveName = "";
            // textBox1 still holds the previously selected path here, since it is updated only at
            // the end of this method.
            if (System.IO.Directory.Exists(textBox1.Text) == true)
            {
                try
                {
                    foreach (string sub in System.IO.Directory.GetDirectories(textBox1.Text))
                    {
                        string[] file = System.IO.Directory.GetFiles(folderName, "*", System.IO.SearchOption.TopDirectoryOnly);
                    }
                }
                catch (Exception)
                {
                }
            }
            else
            {
                folderName = driveName + kaku;
                try
                {
                    foreach (string sub in System.IO.Directory.GetDirectories(textBox1.Text))
                    {
                        string[] file = System.IO.Directory.GetFiles(folderName, "*", System.IO.SearchOption.TopDirectoryOnly);
                    }
                }
                catch (Exception)
                {
                }
            }

            // Read again because the else branch above replaced folderName with driveName + kaku.
            folderName = e.Node.FullPath;
            // Clearing first means selecting the same node again rebuilds its listing instead of
            // adding duplicate entries.
            e.Node.Nodes.Clear();

            System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(folderName);

            // （システムフォルダ等の関係で）ディレクトリ情報が取得できないのは例外にしない
            try
            {
                // 親フォルダ直下のフォルダを表示する
                foreach (string sub in System.IO.Directory.GetDirectories(folderName))
                {
                    // Subfolders are added before files, so folders come first under each node.
                    e.Node.Nodes.Add("", System.IO.Path.GetFileName(sub), 0, 0);
                }
                // 親フォルダ直下のファイルを表示する
                string[] fi = System.IO.Directory.GetFiles(folderName);
                // Extensions are matched case by case, so ".txt" and ".TXT" get icon 4 but ".Txt"
                // falls through to the default icon 3; "model.PMX" gets icon 10.
                foreach (string sub in fi)
                {
                    string ex = System.IO.Path.GetExtension(sub);
                    if (ex == ".txt" || ex == ".TXT")
                    {
                        e.Node.Nodes.Add("", System.IO.Path.GetFileName(sub), 4, 4);
                    }
                    else if (ex == ".html" || ex == ".HTML")
                    {
                        e.Node.Nodes.Add("", System.IO.Path.GetFileName(sub), 2, 2);
                    }
                    else if (ex == ".mp3" || ex == ".wav" || ex == ".aac" || ex == ".MP3" || ex == ".WAV" || ex == ".AAC")
                    {
                        e.Node.Nodes.Add("", System.IO.Path.GetFileName(sub), 6, 6);
                    }
                    else if (ex == ".mp4" || ex == ".avi" || ex == ".wmv" || ex == ".flv" || ex == ".MP4" || ex == ".AVI" || ex == ".WMV" || ex == ".FLV")
                    {
                        e.Node.Nodes.Add("", System.IO.Path.GetFileName(sub), 5, 5);
                    }
                    else if (ex == ".jpg" || ex == ".png" || ex == ".gif" || ex == ".tiff" || ex == ".jpeg" || ex == ".bmp" || ex == ".JPG" || ex == ".PNG" || ex == ".GIF" || ex == ".TIFF" || ex == ".JPEG" || ex == ".BMP")
                    {
                        e.Node.Nodes.Add("", System.IO.Path.GetFileName(sub), 7, 7);
                    }
                    else if (ex == ".exe" || ex == ".EXE")
                    {
                        e.Node.Nodes.Add("", System.IO.Path.GetFileName(sub), 8, 8);
                    }
                    else if (ex == ".lnk" || ex == ".LNK")
                    {
                        e.Node.Nodes.Add("", System.IO.Path.GetFileName(sub), 9, 9);
                    }
                    else if (ex == ".pmd" || ex == ".PMD" || ex == ".pmx" || ex == ".PMX")
                    {
                        e.Node.Nodes.Add("", System.IO.Path.GetFileName(sub), 10, 10);
                    }
                    else
                    {
                        e.Node.Nodes.Add("", System.IO.Path.GetFileName(sub), 3, 3);
                    }
                }
            }
            catch (Exception)
            {

            }
            // Recorded so the next selection can see which path was shown last.
            textBox1.Text = folderName;

        }


        /// <summary>
        /// Only root nodes are deleted; with a child selected nothing happens, and with no
        /// selection the null SelectedNode throws inside the try and is swallowed.
        /// </summary>
        private void 削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (treeView1.SelectedNode.Parent == null)
                {
                    // A root's Index equals its position in listBox1 because both were filled in
                    // the same order, so the same index removes the matching list entry.
                    Int32 index = treeView1.SelectedNode.Index;
                    listBox1.SelectedIndex = index;
                    treeView1.SelectedNode.Remove();
                    listBox1.Items.RemoveAt(index);
                    data1 = "";
                    // Rebuilds the list from the remaining roots; deleting D:\ from C:\, D:\, E:\
                    // leaves data1 as "C:\" and "E:\" each followed by "\r\n".
                    for (int i = 0; i < listBox1.Items.Count; i++)
                    {
                        // Selecting index i makes listBox1.Text return that item.
                        listBox1.SelectedIndex = i;
                        data1 = data1 + (listBox1.Text) + "\r\n";
                    }
                    // Written after the loop, so that deleting the last root leaves an empty file.
                    System.IO.StreamWriter sw = new
                    System.IO.StreamWriter(settingsFolder + "\\workspace.ini", false, System.Text.Encoding.GetEncoding("UTF-8"));
                    sw.Write(data1);
                    //閉じる
                    sw.Close();
                }
            }
            catch
            {

            }

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A cancelled dialog leaves the tree, the list and workspace.ini unchanged.
        /// </summary>
        private void 新しいフォルダを選択ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // フォルダブラウザダイアログを表示
            DialogResult ret = folderBrowserDialog1.ShowDialog();
            if (ret == System.Windows.Forms.DialogResult.OK)
            {
                treeView1.Nodes.Add("", folderBrowserDialog1.SelectedPath, 1, 1);
                listBox1.Items.Add(folderBrowserDialog1.SelectedPath);
                data1 = "";
                // The file is overwritten on each pass with the lines gathered so far, so the last
                // pass leaves the full list, new root included.
                for (int i = 0; i < listBox1.Items.Count; i++)
                {
                    listBox1.SelectedIndex = i;
                    data1 = data1 + (listBox1.Text) + "\r\n";
                    System.IO.StreamWriter sw = new
                    System.IO.StreamWriter(settingsFolder + "\\workspace.ini", false, System.Text.Encoding.GetEncoding("UTF-8"));
                    sw.Write(data1);
                    //閉じる
                    sw.Close();
                }
            }
        }



        /// <summary>
        /// Shows the zero-based position of the selected node among its siblings.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show(treeView1.SelectedNode.Index.ToString());

        }

        /// <summary>
        /// The dragged node's full path is offered in FileDrop format, and the drop target chooses
        /// between copy and move; DoDragDrop returns only when the drag ends.
        /// </summary>
        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // ドラッグ開始時の処理
            string path = GetPathFromNode((TreeNode)e.Item);
            string[] paths =
                new string[] { path };
            DataObject data =
                new DataObject(DataFormats.FileDrop, paths);
            // ドラッグで行える操作を指定（相手ソフトによって頼りなかったりするけど）
            DragDropEffects allowedEffects =
                DragDropEffects.Copy | DragDropEffects.Move;
            treeView1.DoDragDrop(
          data, allowedEffects);
        }

        /// <summary>
        /// Recurses up to the root, whose text is used as is, then adds each level with
        /// Path.Combine; root "D:\Models", child "Miku" and grandchild "a.pmx" give
        /// "D:\Models\Miku\a.pmx".
        /// </summary>
        private string GetPathFromNode(TreeNode node)
        {
            if (node.Parent == null)
            {
                return node.Text;
            }
            else
                return Path.Combine(GetPathFromNode(node.Parent), node.Text);
        }

        /// <summary>
        /// Saves the roots the same way as the add handler; with an empty list the loop body never
        /// runs and workspace.ini keeps its previous content.
        /// </summary>
        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            string data = "";
            for (int i = 0; i < listBox1.Items.Count; i++)
            {
                listBox1.SelectedIndex = i;
                data = data + (listBox1.Text) + "\r\n";
                System.IO.StreamWriter sw = new
                System.IO.StreamWriter(settingsFolder + "\\workspace.ini", false, System.Text.Encoding.GetEncoding("UTF-8"));
                sw.Write(data);
                //閉じる
                sw.Close();
            }
        }


        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is null if InitializeComponent never ran, and with disposing false the
            // managed components are not touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Work));
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.新しいフォルダを選択ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.削除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "5.ico");
            this.imageList2.Images.SetKeyName(1, "8.ico");
            this.imageList2.Images.SetKeyName(2, "Icon_21.ico");
            this.imageList2.Images.SetKeyName(3, "imageres_2.ico");
            this.imageList2.Images.SetKeyName(4, "Icon_98.ico");
            this.imageList2.Images.SetKeyName(5, "Icon_19.ico");
            this.imageList2.Images.SetKeyName(6, "Icon_126.ico");
            this.imageList2.Images.SetKeyName(7, "Icon_68.ico");
            this.imageList2.Images.SetKeyName(8, "Icon_12.ico");
            this.imageList2.Images.SetKeyName(9, "Icon_155-006.png");
            this.imageList2.Images.SetKeyName(10, "object_0.png");
            // 
            // contextMenuStrip1
            // 
            // Set before the item is added: Mono registers a shortcut only then.
            this.削除ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新しいフォルダを選択ToolStripMenuItem,
            this.削除ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(169, 48);
            // 
            // 新しいフォルダを選択ToolStripMenuItem
            // 
            this.新しいフォルダを選択ToolStripMenuItem.Name = "新しいフォルダを選択ToolStripMenuItem";
            this.新しいフォルダを選択ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.新しいフォルダを選択ToolStripMenuItem.Text = "ルートフォルダを追加";
            this.新しいフォルダを選択ToolStripMenuItem.Click += new System.EventHandler(this.新しいフォルダを選択ToolStripMenuItem_Click);
            // 
            // 削除ToolStripMenuItem
            // 
            this.削除ToolStripMenuItem.Name = "削除ToolStripMenuItem";
            this.削除ToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.削除ToolStripMenuItem.Text = "削除";
            this.削除ToolStripMenuItem.Click += new System.EventHandler(this.削除ToolStripMenuItem_Click);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(647, 180);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(120, 88);
            this.listBox1.TabIndex = 7;
            this.listBox1.Visible = false;
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList2;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(789, 456);
            this.treeView1.TabIndex = 6;
            this.treeView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView1_ItemDrag);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect_1);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(549, 386);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 19);
            this.textBox1.TabIndex = 8;
            this.textBox1.Visible = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(667, 294);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(100, 96);
            this.richTextBox1.TabIndex = 9;
            this.richTextBox1.Text = "";
            this.richTextBox1.Visible = false;
            // 
            // Work
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 456);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.treeView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Work";
            this.Text = "Form2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form2_FormClosed);
            this.Load += new System.EventHandler(this.Form2_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
