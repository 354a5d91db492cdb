/*
 * Lets the user choose the folder a design is saved into. App must be set before BaseDirectoryPath
 * for the root to show the type's caption. The BaseDirectoryPath setter rebuilds the tree from
 * plain folders under the base. Each selection copies the node's Tag into selectedPath, and
 * SelectedDesignFolderPath returns that value even after the dialog has closed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    /// <summary>
    /// 種別のフォルダの中から、デザインを保存するフォルダを選ぶダイアログです。
    /// </summary>
    public partial class SaveAsForm : Form
    {
        private MELMEBEXApp app;

        /// <summary>
        /// 選んだフォルダのパス。ダイアログを閉じた後は木のハンドルが無く、SelectedNode を読めないため、選ぶたびに保持します。
        /// </summary>
        private string selectedPath = string.Empty;

        public SaveAsForm()
        {
            InitializeComponent();
            // Every node this form adds, root included, has its folder path as a string Tag, so
            // the cast holds for them.
            FolderTree.AfterSelect += (s, e) => selectedPath = (string)e.Node.Tag;
        }

        /// <summary>
        /// 保存するデザインの種別。種別名をフォルダの一覧の最上位に表示します。
        /// </summary>
        public MELMEBEXApp App
        {
            set { app = value; }
        }

        /// <summary>
        /// 種別のフォルダ。設定すると、その下のフォルダ(デザインのフォルダを除く)を一覧にします。
        /// </summary>
        public string BaseDirectoryPath
        {
            set
            {
                FolderTree.Nodes.Clear();
                // Without App, the root shows the base folder's own name; for example, C:\d\Cards
                // would show as Cards.
                TreeNode root = new TreeNode(app == null ? Path.GetFileName(value) : app.Caption) { Tag = value };
                AddFolderNodes(root, value);
                FolderTree.Nodes.Add(root);
                root.Expand();
                // selectedPath is also assigned directly, so the base folder is the result if the
                // user never picks another node.
                FolderTree.SelectedNode = root;
                selectedPath = value;
            }
        }

        /// <summary>
        /// 選んだ保存先フォルダのパス
        /// </summary>
        public string SelectedDesignFolderPath
        {
            get { return selectedPath; }
        }

        /// <summary>
        /// フォルダの下のフォルダを追加します。デザインのフォルダと "." で始まるフォルダは除きます。
        /// </summary>
        private static void AddFolderNodes(TreeNode parent, string dirPath)
        {
            foreach (string dir in Directory.GetDirectories(dirPath))
            {
                // Design folders and dot folders are left out along with everything below them, so
                // only plain folders can be chosen.
                if (Path.GetFileName(dir).StartsWith(".") || DesignTemplateFile.Exists(dir))
                {
                    continue;
                }
                TreeNode node = new TreeNode(Path.GetFileName(dir)) { Tag = dir };
                AddFolderNodes(node, dir);
                parent.Nodes.Add(node);
            }
        }
    }
}
