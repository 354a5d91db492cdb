using System.Windows.Forms;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.CatalogInfo
{
    /// <summary>
    /// 改行を含む概要の入力テキストボックス。
    /// 改行はカタログ管理情報が「&lt;BR&gt;」に変換して保存する。
    /// </summary>
    public class BRTextBox : TextBox
    {
    }
}
