using System.Collections.ObjectModel;

namespace SELSATO.Drawing
{
    /// <summary>
    /// 図形グループオブジェクトのコレクションです。
    /// </summary>
    public class DrawingObjectGroupCollection : Collection<DrawingObjectGroup>
    {
    }
}
