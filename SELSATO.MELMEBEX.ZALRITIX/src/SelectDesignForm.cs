/*
 * Lists the design folders under a base folder as paths relative to it, then rebuilds the full
 * path of the chosen one. BaseDirectoryPath must be set before SelectedDesignFolderPath is read,
 * since both use the stored base.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    /// <summary>
    /// 保存フォルダにあるデザインから、開くデザインを選ぶダイアログです。
    /// </summary>
    public partial class SelectDesignForm : Form
    {
        private string baseDirectoryPath = string.Empty;

        public SelectDesignForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// デザインを探す保存フォルダ。設定すると、その下のデザインを保存フォルダからの相対パスで一覧にします。
        /// </summary>
        public string BaseDirectoryPath
        {
            set
            {
                baseDirectoryPath = value;
                // Clearing first keeps a second assignment from duplicating entries.
                DesignList.Items.Clear();
                foreach (string filePath in DesignTemplateFile.EnumerateDesignTemplateFilePath(value))
                {
                    // For base C:\D and a file in C:\D\x\y, the directory C:\D\x\y loses its first
                    // four characters to give \x\y, and the trim leaves x\y.
                    DesignList.Items.Add(Path.GetDirectoryName(filePath).Substring(value.Length).TrimStart(Path.DirectorySeparatorChar));
                }
            }
        }

        /// <summary>
        /// 選んだデザインの保存フォルダのパス。選んでいなければ空文字列
        /// </summary>
        public string SelectedDesignFolderPath
        {
            get
            {
                if (DesignList.SelectedItem == null)
                {
                    return string.Empty;
                }
                return Path.Combine(baseDirectoryPath, (string)DesignList.SelectedItem);
            }
        }

        private void DesignList_SelectedIndexChanged(object sender, EventArgs e)
        {
            OKClose.Enabled = (DesignList.SelectedItem != null);
        }

        private void DesignList_DoubleClick(object sender, EventArgs e)
        {
            if (DesignList.SelectedItem != null)
            {
                // Setting DialogResult closes the modal dialog as if OK were pressed, and the
                // check ignores double-clicks when no entry is selected.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
