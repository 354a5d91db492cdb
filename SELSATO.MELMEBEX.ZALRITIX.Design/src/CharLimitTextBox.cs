/*
 * Keeps chosen characters out of the text box. Each WM_CHAR and WM_PASTE is checked against
 * InputSuppressionChars before TextBox handles it. A typed character in the list is dropped by
 * returning before the base window procedure runs. A paste first rewrites the clipboard text
 * without those characters, then lets the base procedure paste from the clipboard.
 */
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace SELSATO.MELMEBEX.ZALRITIX.Design
{
    /// <summary>
    /// 入力文字を制限するTextBox
    /// </summary>
    public class CharLimitTextBox : TextBox
    {
        /// <summary>
        /// 入力文字を禁止する文字を取得または設定します
        /// </summary>
        [Category("動作"), Description("入力を禁止する文字を指定します。")]
        public List<char> InputSuppressionChars 
        {
            // Returns the live list, so callers can add or remove characters without reassigning;
            // setting null makes the next keystroke or paste throw, because both loops enumerate
            // it.
            get { return this.inputSuppressionChars; }
            set { this.inputSuppressionChars = value; }
        }
        // メッセージ処理用の定数
        private const int WM_CHAR      = 0x0102;  //文字入力
        private const int WM_PASTE     = 0x0302;  //貼付
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// サプレッション
        /// 入力を抑制する文字
        /// </summary>
        private List<char> inputSuppressionChars = new List<char>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CharLimitTextBox()
        {
            // Creates the components container that Dispose later releases.
            this.InitializeComponent();
        }
        /// <summary>
        /// ウィンドウプロシージャ
        /// WM_CHAR対応
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_CHAR:

                    // The typed character code arrives in wParam; the cast keeps its low 16 bits
                    // as a UTF-16 char.
                    char c = (char)m.WParam.ToInt32();
                    foreach (char pattern in this.InputSuppressionChars)
                    {
                        // Exact, case-sensitive match: suppressing 'a' still lets 'A' through.
                        if (pattern.CompareTo(c) == 0)
                        {
                            // m.ResultがIntPtr.Zeroに設定されていれば、 処理終了である
                            // これで書き込み禁止
                            return;
                        }
                    }
                    // Characters not in the list fall through to the base call and are inserted as
                    // usual.
                    break;
                case WM_PASTE:

                    IDataObject clipData = Clipboard.GetDataObject();
                    // Non-text clipboard data yields null here and is pasted unchanged.
                    string clipText = clipData != null ? (string)clipData.GetData(DataFormats.Text) : null;
                    if (!string.IsNullOrEmpty(clipText))
                    {
                        foreach (char pattern in this.InputSuppressionChars)
                        {
                            // Each suppressed character is removed everywhere; with '-'
                            // suppressed, "03-1234" becomes "031234".
                            clipText = clipText.Replace(pattern.ToString(), "");
                        }
                        // The filtered text replaces the clipboard contents, so it stays changed
                        // after the paste.
                        Clipboard.SetData(DataFormats.Text, clipText);
                    }
                    break;
            }
            // Runs after any clipboard rewrite, so the base TextBox pastes the filtered text.
            base.WndProc(ref m); //親クラスのWndProcメソッドを呼び出す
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
