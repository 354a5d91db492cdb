namespace SELSATO.MELMEBEX.ZALRITIX.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("SELSATO.MELMEBEX.ZALRITIX.Properties.Resources", typeof(Resources).Assembly);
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
        /// 新規作成ボタンの画像
        /// </summary>
        internal static global::System.Drawing.Bitmap NewDocumentHS
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("NewDocumentHS", resourceCulture); }
        }

        /// <summary>
        /// 開くボタンの画像
        /// </summary>
        internal static global::System.Drawing.Bitmap openHS
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("openHS", resourceCulture); }
        }

        /// <summary>
        /// 上書き保存ボタンの画像
        /// </summary>
        internal static global::System.Drawing.Bitmap saveHS
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("saveHS", resourceCulture); }
        }

        /// <summary>
        /// ルーラーボタンの画像
        /// </summary>
        internal static global::System.Drawing.Bitmap RulerHS
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("RulerHS", resourceCulture); }
        }

        /// <summary>
        /// グリッドボタンの画像
        /// </summary>
        internal static global::System.Drawing.Bitmap ShowGridlines2HS
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ShowGridlines2HS", resourceCulture); }
        }

        /// <summary>
        /// プレビューウィンドウのカーソル
        /// </summary>
        internal static global::System.Drawing.Icon search
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("search", resourceCulture); }
        }
    }
}
