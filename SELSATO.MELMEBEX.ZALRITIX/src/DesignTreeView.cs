/*
 * Shows a check-box tree with a single root set by the caller. Checking or unchecking a node by
 * hand gives every node below it the same state. CheckedPaths walks the whole tree and yields the
 * string Tags of checked nodes. Nodes without a string Tag, such as grouping folders, can be
 * checked but are never returned.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    /// <summary>
    /// 種別のフォルダの下のデザインを、チェックボックス付きのツリーで表示します。
    /// フォルダのチェックは、その下のデザインすべてに付け外しします。
    /// </summary>
    public class DesignTreeView : TreeView
    {
        public DesignTreeView()
        {
            CheckBoxes = true;
        }

        /// <summary>
        /// 最上位のノード。設定すると、ツリーはこのノードだけになります。
        /// </summary>
        public TreeNode RootNode
        {
            // An empty tree gives null rather than an index error.
            get { return Nodes.Count == 0 ? null : Nodes[0]; }
            set
            {
                Nodes.Clear();
                Nodes.Add(value);
            }
        }

        /// <summary>
        /// チェックしたノードの Tag (デザインのフォルダのパス)
        /// </summary>
        public IEnumerable<string> CheckedPaths
        {
            get
            {
                // The walk is depth-first with an explicit stack instead of recursion. Pushing
                // reverses sibling order, so for siblings A then B, B's subtree is yielded first.
                // The walk is lazy and re-reads the check state on each enumeration.
                var stack = new Stack<TreeNode>();
                foreach (TreeNode node in Nodes)
                {
                    stack.Push(node);
                }
                while (stack.Count > 0)
                {
                    TreeNode node = stack.Pop();
                    if (node.Checked && node.Tag is string)
                    {
                        yield return (string)node.Tag;
                    }
                    foreach (TreeNode child in node.Nodes)
                    {
                        stack.Push(child);
                    }
                }
            }
        }

        /// <summary>
        /// Setting Checked in SetChecked raises AfterCheck again for each descendant with Action
        /// Unknown. This guard stops those events from starting another walk, while
        /// base.OnAfterCheck still notifies listeners once per node.
        /// </summary>
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            // 操作したノードの下にだけ同じチェックを付ける(子の変更では親に戻さない)
            if (e.Action != TreeViewAction.Unknown)
            {
                SetChecked(e.Node.Nodes, e.Node.Checked);
            }
            base.OnAfterCheck(e);
        }

        private static void SetChecked(TreeNodeCollection nodes, bool isChecked)
        {
            foreach (TreeNode node in nodes)
            {
                node.Checked = isChecked;
                SetChecked(node.Nodes, isChecked);
            }
        }
    }
}
