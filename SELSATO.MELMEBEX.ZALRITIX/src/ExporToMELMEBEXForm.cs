/*
 * Lets the user choose which designs to export. Setting BaseDirectoryPath builds the tree from the
 * folders on disk. Each check change decides whether the export button is enabled, and
 * SelectedDesigns returns the checked design folder paths.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    /// <summary>
    /// 登録用ファイルに出力するデザインを、種別のフォルダの下から選ぶダイアログです。
    /// </summary>
    public partial class ExporToMELMEBEXForm : Form
    {
        public ExporToMELMEBEXForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 種別のフォルダ。設定すると、その下のフォルダとデザインを designList の最上位のノードの下に表示します。
        /// </summary>
        public string BaseDirectoryPath
        {
            set
            {
                // designList.RootNode must be assigned before this setter runs, because an empty
                // tree returns null.
                AddDesignNodes(designList.RootNode, value);
                designList.ExpandAll();
            }
        }

        /// <summary>
        /// 選んだデザインのフォルダのパス
        /// </summary>
        public StringCollection SelectedDesigns
        {
            get
            {
                var result = new StringCollection();
                // ToArray runs the lazy CheckedPaths walk once, so the result is a snapshot of the
                // checks at read time.
                result.AddRange(designList.CheckedPaths.ToArray());
                return result;
            }
        }

        /// <summary>
        /// フォルダの下のデザインを追加します。デザインのフォルダは Tag にそのパスを持ちます。
        /// </summary>
        private static void AddDesignNodes(TreeNode parent, string dirPath)
        {
            foreach (string dir in Directory.GetDirectories(dirPath))
            {
                // A folder whose name starts with a dot is skipped together with everything below
                // it.
                if (Path.GetFileName(dir).StartsWith("."))
                {
                    continue;
                }
                TreeNode node = new TreeNode(Path.GetFileName(dir));
                // A folder that holds a design template becomes a leaf with its path in Tag and is
                // not searched further. Any other folder becomes a grouping node with no Tag, even
                // when it is empty.
                if (DesignTemplateFile.Exists(dir))
                {
                    node.Tag = dir;
                }
                else
                {
                    AddDesignNodes(node, dir);
                }
                parent.Nodes.Add(node);
            }
        }

        private void designList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // This runs for every descendant check as well, so OK is enabled exactly while at
            // least one design folder is checked.
            OKClose.Enabled = designList.CheckedPaths.Any();
        }
    }
}
