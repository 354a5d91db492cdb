/*
 * Works out where the vertical-glyph file for a font would be written and reports whether such a
 * file exists there. Generate builds the tool path, the output path and the quoted argument
 * string, and the caller reads the returned path afterwards.
 */
using System;
using SELSATO.MELMEBEX.ZALRITIX.Util;
using System.Windows.Forms;
using System.IO;

namespace FontManager
{
    public class VGTGenUtil
    {
        #region MELMEBEX App上での共通設定
        /// <summary>
        /// 保持するVGTファイルの拡張子
        /// </summary>
        private const string VGT_EXTENSION = ".vgt";

        /// <summary>
        /// 縦組みフォントファイル格納フォルダパス
        /// </summary>
        private const string OUTPUT_DIR_PATH = @"fontvgt";
        #endregion

        #region MELMEBEX App内部での設定
        /// <summary>
        /// vgtgen.jarの格納ファイルパス
        /// </summary>
        private const string GEN_TOOL_PATH = @"Java\vgtgen\vgtgen.jar";
        #endregion

        /// <summary>
        /// 指定されたフォントファイルに対応するVGTを生成する
        /// </summary>
        /// <param name="fontFilePath">フォントファイルパス</param>
        /// <param name="outputFilePath">出力するVGTファイルパス</param>
        /// <returns>true:成功 false:失敗</returns>
        public static bool Generate(string fontFilePath, ref string outputFilePath)
        {
            //ツールのパス決定
            string toolFilePath = Path.Combine(FileUtility.GetAssemblyFolderPath(), GEN_TOOL_PATH);

            //出力ディレクトリのパス
            string outputDirPath = Path.Combine(FileUtility.GetAutoCompFolderPath(), OUTPUT_DIR_PATH);

            //出力するVGTファイルのパス
            outputFilePath = Path.ChangeExtension(Path.Combine(outputDirPath, Path.GetFileName(fontFilePath)), VGT_EXTENSION);

            //vgtgen.jarに対する引数。CUIで認識可能なダブルコーテーションで各引数を囲うのに注意。
            string argsMapFile = string.Format("-jar \"{0}\" \"{1}\" \"{2}\"", toolFilePath, fontFilePath, outputFilePath);

            // The try block always throws, so each call shows a message box with the argument
            // string and stack trace, and no tool is run.
            try
            {
                throw new Exception("vgtgen.jarが廃止されたためこの機能は使用できません");
            }
            catch ( Exception exc )
            {
                MessageBox.Show(string.Format("フォントのマップファイル作成中にエラーが発生しました。\r\n{0}\r\n{1}", argsMapFile, exc.StackTrace));
            }

            // The result depends only on a file already being at the output path; for
            // C:\Windows\Fonts\foo.ttf it checks fontvgt\foo.vgt under the folder from
            // GetAutoCompFolderPath.
            return File.Exists(outputFilePath);
        }
    }
}
