namespace SELSATO.MELMEBEX.ZALRITIX.Design.DesignInfo
{
    partial class DesignInfoGridView
    {
        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
