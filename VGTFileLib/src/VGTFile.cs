/*
 * Reads a line-based text file and collects the font family names it declares. Load checks the
 * extension, scans the file as UTF-8 and appends each name to the collection that FontFamilyNames
 * exposes, so callers read the names after a successful Load.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Collections.Specialized;

namespace VGTFileLib
{
    /// <summary>
    /// VGTファイルに関する処理を行うクラス
    /// </summary>
    public class VGTFile
    {
        /// <summary>
        /// 保持しているVGTファイルの拡張子
        /// </summary>
        private const string VGT_EXTENSION = ".vgt";

        #region VGTファイルのタグ名
        /// <summary>
        /// タグFontFamilyNameを示すキーワード
        /// </summary>
        private const string KEY_FONT_FAMILY_NAME = "FontFamilyName:";

        /// <summary>
        /// タグGSUB.vertを示すキーワード
        /// </summary>
        private const string KEY_GSUB_VERT          = "GSUB.vert:";
        #endregion

        #region メンバ
        /// <summary>
        /// vgtファイル内で定義されているフォントファミリ名のリスト
        /// </summary>
        private StringCollection fontFamilyNames = new StringCollection();
        #endregion

        #region プロパティ
        /// <summary>
        /// フォントファミリ名リストの取得
        /// </summary>
        public StringCollection FontFamilyNames
        {
            get{ return fontFamilyNames; }
        }
        #endregion

        #region public メソッド
        /// <summary>
        /// 指定したパスのvgtファイルを読み込む
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns>true:成功 false:失敗</returns>
        public bool Load( string filePath )
        {
            bool retVal = false;  //戻り値

            //フォントファイルの拡張子チェック
            if ( 0 != String.Compare( Path.GetExtension( filePath ), VGT_EXTENSION ) )
            {
                // The extension comparison is case-sensitive, so a file ending in .VGT is rejected
                // here without being opened.
                MessageBox.Show( string.Format( "VGTファイルではありません。\r\n{0}", filePath ) );
                return retVal;
            }

            StreamReader streamReader = null;

            try
            {
                streamReader = new StreamReader( filePath, Encoding.UTF8 );
                // Peek returns -1 at the end of the stream, which ends the loop after the last
                // line.
                while( streamReader.Peek() >= 0 )
                {
                    //行の読み込み
                    string strLine = streamReader.ReadLine();

                    //見出し位置による振り分け
                    if ( strLine.IndexOf( KEY_FONT_FAMILY_NAME ) == 0 )  //フォントファミリ名
                    {
                        // A line "FontFamilyName:Mincho" adds "Mincho", and the rest of the line
                        // is kept as is, without trimming. The list is never cleared, so calling
                        // Load twice on one object adds the names again.
                        this.fontFamilyNames.Add( strLine.Substring( KEY_FONT_FAMILY_NAME.Length ) );
                    }
                    else if ( strLine.IndexOf( KEY_GSUB_VERT ) == 0 )    //縦組フォントテーブル名
                    {
                    }
                }

                // Success is set only after the whole file has been read; an exception on opening
                // or reading leaves it false.
                retVal = true;  //戻り値    
            }
            catch ( Exception exc )
            {
                MessageBox.Show( string.Format( "VGTファイルの読み込みに失敗しました。\r\n{0}\r\n{1}", filePath, exc.StackTrace ) );
            }
            finally
            {
                if ( streamReader != null )
                {
                    streamReader.Close();
                }
            }
            return retVal;
        }
        #endregion
    }
}
