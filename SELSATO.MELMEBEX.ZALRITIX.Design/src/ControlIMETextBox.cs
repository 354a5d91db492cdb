/*
 * Strips double-byte characters from pasted text when the box's IME is disabled. On WM_PASTE it
 * reads the clipboard text, removes each character that Shift_JIS encodes in two bytes, and writes
 * the rest back before the base TextBox pastes it. Typed input is not filtered; only pasting is.
 * With any other ImeMode the clipboard is left untouched.
 */
using System.Windows.Forms;
using System.Text;

namespace SELSATO.MELMEBEX.ZALRITIX.Design
{
    /// <summary>
    /// IME無効時に全角文字の貼付を制限するTextBox
    /// </summary>
    public class ControlIMETextBox : TextBox
    {
        //メッセージ処理用の定数
        private const int WM_PASTE = 0x0302;  //貼付
        /// <summary>
        /// Shared by all instances; IsZenkaku measures byte counts with it.
        /// </summary>
        private static Encoding sjisEnc = Encoding.GetEncoding("Shift_JIS");//IME用エンコード
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ControlIMETextBox()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// ウィンドウプロシージャ
        /// WM_PASTE対応
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_PASTE:
                    // クリップボード内データを取得
                    IDataObject iData = Clipboard.GetDataObject();
                    // Only text data is filtered; other formats reach the base paste unchanged.
                    if (iData != null && iData.GetDataPresent(DataFormats.Text))
                    {
                        string clipText = (string)iData.GetData(DataFormats.Text);
                        // The check happens on each paste, so changing ImeMode at run time takes
                        // effect on the next paste.
                        if (this.ImeMode == ImeMode.Disable)
                        {
                            DisableIMEPasteControl(ref clipText);
                            // Clearing the clipboard when nothing remains makes the base paste
                            // insert nothing, for example when pasting "あい".
                            if (string.IsNullOrEmpty(clipText))
                            {
                                // 除外後文字列がなくなる場合
                                Clipboard.Clear();
                            }
                            else
                            {
                                // 除外後文字列が存在する場合
                                Clipboard.SetText(clipText);
                            }
                        }
                    }
                    break;
            }
            // Always called, so the paste goes ahead using whatever the clipboard now holds.
            base.WndProc(ref m); //親クラスのWndProcメソッドを呼び出す
        }
        /// <summary>
        /// 文字列が全角かどうか判定
        /// </summary>
        /// <param name="str">判定対象の文字列</param>
        public static bool IsZenkaku(string str)
        {
            // True when every character takes two bytes in Shift_JIS; half-width katakana take one
            // byte and count as not zenkaku; an empty string returns true because both sides are
            // 0.
            return sjisEnc.GetByteCount(str) == str.Length * 2;
        }
        /// <summary>
        /// 指定された文字列から全角文字を除外する
        /// </summary>
        private void DisableIMEPasteControl(ref string clipText)
        {
            for (int i = 0; i < clipText.Length; i++)
            {
                if (ControlIMETextBox.IsZenkaku(clipText[i].ToString()))
                {
                    clipText = clipText.Remove(i, 1);
                    // Steps back so the character that slid into position i is checked too: "あいA"
                    // loses あ, then い, leaving "A".
                    i--;
                }
            }
        }

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内豊を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
