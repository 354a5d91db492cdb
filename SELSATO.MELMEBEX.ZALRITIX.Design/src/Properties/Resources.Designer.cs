namespace SELSATO.MELMEBEX.ZALRITIX.Design.Properties
{
    /// <summary>
    /// ローカライズされた文字列や画像などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SELSATO.MELMEBEX.ZALRITIX.Design.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// すべてのリソース ルックアップで使用される、現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// 組版アイテム編集モードのボタン画像
        /// </summary>
        internal static global::System.Drawing.Bitmap BringForwardHS
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("BringForwardHS", resourceCulture); }
        }

        /// <summary>
        /// 用紙設定モードのボタン画像
        /// </summary>
        internal static global::System.Drawing.Bitmap SendBackwardHS
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SendBackwardHS", resourceCulture); }
        }

        /// <summary>
        /// 組版アイテム一覧のピンの画像
        /// </summary>
        internal static global::System.Drawing.Bitmap PushpinHS
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PushpinHS", resourceCulture); }
        }

        /// <summary>
        /// 画像ファイルが読み込めなかったときのメッセージ（{0} = 画像ファイルのパス）
        /// </summary>
        internal static string PictureNothingMsg_Filename
        {
            get { return ResourceManager.GetString("PictureNothingMsg_Filename", resourceCulture); }
        }
    }
}
