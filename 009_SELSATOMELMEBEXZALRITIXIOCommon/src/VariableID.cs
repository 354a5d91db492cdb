namespace SELSATO.MELMEBEX.ZALRITIX.IO.Common
{
    public enum VariableID
    {
        X,
        Y,
        Width,
        Height,
        FileName,
        PlateNumber,
        PhotoFrame,
        ItemCheck,
        ItemMove,
    }

    public static class VariableIDExtension
    {
        /// <summary>
        /// Returns the name used for the variable; unlisted values give an empty string rather than
        /// ToString.
        /// </summary>
        public static string GetName(this VariableID e)
        {
            switch (e)
            {
                case VariableID.X:
                    return "X";
                case VariableID.Y:
                    return "Y";
                case VariableID.Width:
                    return "Width";
                case VariableID.Height:
                    return "Height";
                case VariableID.FileName:
                    return "FileName";
                case VariableID.PlateNumber:
                    return "PlateNumber";
                case VariableID.PhotoFrame:
                    return "PhotoFrame";
                case VariableID.ItemCheck:
                    return "ItemCheck";
                // ItemMove maps to "Move", not its member name, so GetName and ToString differ
                // here.
                case VariableID.ItemMove:
                    return "Move";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Japanese caption for display; unlisted values give an empty string, unlike the other
        /// caption helpers.
        /// </summary>
        public static string GetCaption(this VariableID e)
        {
            switch (e)
            {
                case VariableID.X:
                    return "始点(X)";
                case VariableID.Y:
                    return "始点(Y)";
                case VariableID.Width:
                    return "幅";
                case VariableID.Height:
                    return "高さ";
                case VariableID.FileName:
                    return "ファイル名";
                case VariableID.PlateNumber:
                    return "番号";
                case VariableID.PhotoFrame:
                    return "写真フレーム";
                // The caption reads as an overflow error check for the item.
                case VariableID.ItemCheck:
                    return "はみ出しエラーチェック";
                // The caption reads as "move prohibited", so the variable marks that an item
                // cannot move.
                case VariableID.ItemMove:
                    return "移動禁止";
                default:
                    return string.Empty;
            }
        }
    }
}
