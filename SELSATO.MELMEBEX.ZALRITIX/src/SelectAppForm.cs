/*
 * Lists the immediate subfolders of a given folder by name, leaving out names that start with a
 * dot, and returns the one picked; OK is enabled only while an entry is selected.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    /// <summary>
    /// 登録用ファイルを出力する種別を、保存フォルダにある種別のフォルダから選ぶダイアログです。
    /// </summary>
    public partial class SelectAppForm : Form
    {
        /// <summary>
        /// フォームの初期化
        /// </summary>
        /// <param name="saveDir">デザインの保存フォルダ</param>
        public SelectAppForm(string saveDir)
        {
            InitializeComponent();

            // Only direct children are listed, not nested folders, and a missing saveDir makes
            // GetDirectories throw.
            foreach (string dir in Directory.GetDirectories(saveDir))
            {
                if (!Path.GetFileName(dir).StartsWith("."))
                {
                    AppList.Items.Add(Path.GetFileName(dir));
                }
            }
        }

        /// <summary>
        /// 選んだ種別のフォルダ名
        /// </summary>
        public string SelectedAppName
        {
            // Null when nothing is selected.
            get { return (string)AppList.SelectedItem; }
        }

        private void AppList_SelectedIndexChanged(object sender, EventArgs e)
        {
            OKClose.Enabled = (AppList.SelectedItem != null);
        }
    }
}
