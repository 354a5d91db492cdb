/*
 * Maps each variable ID to a name string and to a Japanese caption for the editors. Aliases share
 * their main member's number, so a switch case on the main member also catches every alias; for
 * example, v_item_move gives "Move". Both lookups return an empty string for any value no case
 * matches, such as a number cast in from outside the enum.
 */
namespace SELSATO.MELMEBEX.ZALRITIX.IO.Common
{
    public enum VariableID
    {
        /// <summary>
        /// Members take implicit values 0 to 9 in declaration order, so inserting one shifts the
        /// number of every member after it and of each alias tied to those members.
        /// </summary>
        X,
        Y,
        Width,
        Height,
        FileName,
        PlateNumber,
        PhotoFrame,
        ItemCheck,
        ItemMove,
        /// <summary> 回転 </summary>
        Rotation,

        // Other spellings used by the editors; each shares its member's value, so GetName gives
        // the same variable ID under either name.
        File = FileName,
        p_file_path = FileName,
        v_plate_number = PlateNumber,
        v_photo_frame_plate = PhotoFrame,
        v_item_check = ItemCheck,
        v_item_move = ItemMove,
    }

    public static class VariableIDExtension
    {
        /// <summary>
        /// ItemMove yields "Move" rather than its member name, while every other listed member
        /// yields its own member name.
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
                case VariableID.ItemMove:
                    return "Move";
                case VariableID.Rotation:
                    return "Rotation";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Rotation has no case here, so its caption is an empty string even though GetName gives
        /// "Rotation".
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
                case VariableID.ItemCheck:
                    return "はみ出しエラーチェック";
                case VariableID.ItemMove:
                    return "移動禁止";
                default:
                    return string.Empty;
            }
        }
    }
}
