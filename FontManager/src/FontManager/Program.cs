using System;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.Design;
using System.IO;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using VGTFileLib;
using SELSATO.MELMEBEX.ZALRITIX.Util;
 
namespace FontManager
{
    static class Program
    {
        private const string TTF_EXTENSION = ".ttf";

        /// <summary>
        /// 指定したフォントファイルパスがフォントファイルかチェック(拡張子で判断)
        /// </summary>
        private static bool IsFontFile(string fontFilePath)
        {
            // Only the .ttf extension is accepted, ignoring case; .otf and .ttc files are skipped.
            return (String.Compare(Path.GetExtension(fontFilePath), TTF_EXTENSION, true) == 0);
        }

        /// <summary>
        /// 指定したフォントファイルパスがフォントがインストールされているフォルダにあるかを判断
        /// </summary>
        private static bool IsSystemFontFolderPath(string fontFilePath)
        {
            // The expected path is %WINDIR%, Fonts and the file name joined by the system's
            // separator, for example C:\Windows\Fonts\foo.ttf; the case-insensitive comparison
            // needs the full path written in this exact form, so a relative or differently
            // spelled path is skipped.
            string windowsFolderPath = Environment.GetEnvironmentVariable("WINDIR");
            //%WINDIR%が無ければフォントがインストールされているフォルダも無い
            if (windowsFolderPath == null)
            {
                return false;
            }
            string expectPath = Path.Combine(windowsFolderPath, "Fonts", Path.GetFileName(fontFilePath));
            return (String.Compare(fontFilePath, expectPath, true) == 0);
        }

        /// <summary>
        /// 指定されたフォントファイルごとにVGTファイルを生成し、
        /// フォントファミリ名をユーザーのフォント一覧に登録する。
        /// 引数は以下の形式になる
        /// args[0] フォントファイルのパス
        /// args[1] フォントファイルのパス
        /// .
        /// .
        /// .
        /// args[n] フォントファイルのパス
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            //進捗ダイアログ表示
            ProgressDialog dialog = new ProgressDialog();
            //タイトル文字列
            dialog.Caption = "フォントの登録";
            //メッセージ文字列の指定
            dialog.Message = string.Format("フォントを製品に登録しています...");
            dialog.Show( null );

            int appendCount = 0;

            //アプリケーションデータフォルダの準備
            FileUtility.PrepareAppData();

            for ( int i = 0; i < args.Length; i++ )
            {
                //フォントファイルであるかのチェック
                if ( !IsFontFile( args[i] ) )
                {
                    MessageBox.Show(string.Format("対応しているフォントファイルではありません。\r\nこのファイルをスキップします。\r\n{0}", args[i]));
                    continue;
                }

                //フォントがインストールされているフォルダにあるかのチェック
                if ( !IsSystemFontFolderPath( args[i] ) )
                {
                    MessageBox.Show(string.Format("フォントがインストールされていません。\r\nこのファイルをスキップします。\r\n{0}", args[i]));
                    continue;
                }

                string outputVGTFilePath = string.Empty;

                //VGTファイルの生成
                if ( VGTGenUtil.Generate( args[i], ref outputVGTFilePath ) )
                {
                    //VGTファイルをロードし、フォントファミリ名を取り出す
                    VGTFile vgt = new VGTFile();
                    if ( vgt.Load( outputVGTFilePath ) && vgt.FontFamilyNames.Count > 0 )
                    {
                        // The user data file is loaded, changed and saved again for each font, so
                        // every font that succeeds is written to disk on its own.
                        MELMEBEXAppLibUtil melmebexLib = new MELMEBEXAppLibUtil();
                        melmebexLib.Load();
                        // Only the last family name read from the file is registered.
                        melmebexLib.AddToFontList( vgt.FontFamilyNames[vgt.FontFamilyNames.Count - 1] );
                        melmebexLib.Save();

                        // Counts fonts whose table file loaded, even when the name was already in
                        // the list and nothing was added.
                        appendCount++;
                    }
                }
            }

            dialog.Close();

            #region 登録したフォント数を設定したダイアログでのメッセージ表示
            // A zero count covers no arguments as well as every file being skipped or failing.
            if (appendCount > 0)
            {
                MessageBox.Show(string.Format("{0}個のフォントを登録しました。", appendCount));
            }
            else
            {
                MessageBox.Show("登録したフォントはありません。");
            }
            #endregion
        }
    }
}
