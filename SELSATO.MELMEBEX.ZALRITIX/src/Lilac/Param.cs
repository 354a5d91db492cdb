namespace SELSATO.MELMEBEX.ZALRITIX.Lilac
{
    /// <summary>
    /// API に渡す2つの値。公開プロパティがそのままリクエストのフォーム項目(param1, param2)になります。
    /// テンプレートプレビューでは param1 が長辺のサイズ(px)、param2 が枠線つきフラグです。
    /// </summary>
    /// <typeparam name="T1">1番目の値の型</typeparam>
    /// <typeparam name="T2">2番目の値の型</typeparam>
    public class Param<T1, T2>
    {
        /// <summary>
        /// 1番目の値
        /// </summary>
        public T1 param1 { get; }

        /// <summary>
        /// 2番目の値
        /// </summary>
        public T2 param2 { get; }

        public Param(T1 param1, T2 param2)
        {
            this.param1 = param1;
            this.param2 = param2;
        }
    }
}
