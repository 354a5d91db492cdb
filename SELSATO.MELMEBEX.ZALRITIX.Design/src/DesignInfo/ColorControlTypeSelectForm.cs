/*
 * Lets the user choose between the ALL style type and a per-color list type, starting from the
 * type passed in. The constructor sets the two radio buttons from that type. GetColorType maps the
 * checked button back, and keeps LIST_ONLY when the dialog started from it, because ALL is
 * disabled in that case.
 */
using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignInfo
{
    /// <summary>
    /// 色の指定方法(個別の色か、すべての色「all」か)を選択するダイアログ
    /// </summary>
    public partial class ColorControlTypeSelectForm : Form
    {
        /// <summary>
        /// 表示時のスタイルタイプ
        /// </summary>
        private DataGridViewColorAllDataColumn.SelectableType currentType;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="current">現在のスタイルタイプ。色設定のみ(LIST_ONLY)のときは「all」を選べない</param>
        public ColorControlTypeSelectForm(DataGridViewColorAllDataColumn.SelectableType current)
        {
            InitializeComponent();
            this.currentType = current;
            // With LIST_ONLY the ALL button is disabled, so GetColorType can only reach the
            // LIST_ONLY or LIST branch.
            this.AllRadioButton.Enabled = current != DataGridViewColorAllDataColumn.SelectableType.LIST_ONLY;
            this.AllRadioButton.Checked = current == DataGridViewColorAllDataColumn.SelectableType.ALL;
            this.ListRadioButton.Checked = !this.AllRadioButton.Checked;
        }

        /// <summary>
        /// 選択されたスタイルタイプを取得する
        /// </summary>
        public DataGridViewColorAllDataColumn.SelectableType GetColorType()
        {
            if (this.AllRadioButton.Checked)
            {
                return DataGridViewColorAllDataColumn.SelectableType.ALL;
            }
            // 色設定のみの場合はそのまま(allは選べない)
            if (this.currentType == DataGridViewColorAllDataColumn.SelectableType.LIST_ONLY)
            {
                // Keeps LIST_ONLY instead of widening it to LIST.
                return this.currentType;
            }
            return DataGridViewColorAllDataColumn.SelectableType.LIST;
        }
    }
}
