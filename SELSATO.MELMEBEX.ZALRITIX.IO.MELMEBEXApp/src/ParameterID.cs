namespace SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp
{
    /// <summary>
    /// 種別のパラメータID（サムネイルの長辺サイズ）
    /// </summary>
    public enum ParameterID
    {
        /// <summary> サムネイルサイズ１ </summary>
        Thumb,
        /// <summary> サムネイルサイズ２ </summary>
        Thumb2,
        /// <summary> サムネイルサイズ３ </summary>
        Thumb3,
        /// <summary> サムネイルサイズ４ </summary>
        Thumb4,
        /// <summary> サムネイルサイズ５ </summary>
        Thumb5,
        /// <summary> サムネイルサイズ６ </summary>
        Thumb6,
    }

    /// <summary>
    /// パラメータID のextensionメソッド
    /// </summary>
    public static class ParameterIDExtension
    {
        /// <summary>
        /// 種別設定ファイルでのパラメータ名を取得します。
        /// </summary>
        /// <param name="e">パラメータID</param>
        /// <returns>パラメータ名</returns>
        public static string GetName(this ParameterID e)
        {
            switch (e)
            {
                case ParameterID.Thumb:
                    return "Thumb";
                case ParameterID.Thumb2:
                    return "Thumb2";
                case ParameterID.Thumb3:
                    return "Thumb3";
                case ParameterID.Thumb4:
                    return "Thumb4";
                case ParameterID.Thumb5:
                    return "Thumb5";
                case ParameterID.Thumb6:
                    return "Thumb6";
                default:
                    return e.ToString();
            }
        }

        /// <summary>
        /// 登録用ファイルの thumb フォルダー内で、このサイズのサムネイルを置くフォルダー名を取得します。
        /// </summary>
        /// <param name="e">パラメータID</param>
        /// <returns>フォルダー名</returns>
        public static string GetExportDirName(this ParameterID e)
        {
            switch (e)
            {
                case ParameterID.Thumb:
                    return "thumb1";
                case ParameterID.Thumb2:
                    return "thumb2";
                case ParameterID.Thumb3:
                    return "thumb3";
                case ParameterID.Thumb4:
                    return "thumb4";
                case ParameterID.Thumb5:
                    return "thumb5";
                case ParameterID.Thumb6:
                    return "thumb6";
                default:
                    return e.ToString();
            }
        }
    }
}
