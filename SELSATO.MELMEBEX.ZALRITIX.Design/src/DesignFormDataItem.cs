using SELSATO.Drawing;

namespace SELSATO.MELMEBEX.ZALRITIX.Design
{
    /// <summary>
    /// デザインに配置した図形と、そのデータ(テンプレートアイテム)の組です。
    /// </summary>
    public class DesignFormDataItem
    {
        /// <summary>
        /// 図形
        /// </summary>
        public DrawingObject Object { get; set; }

        /// <summary>
        /// データ
        /// </summary>
        public object Data { get; set; }
    }
}
