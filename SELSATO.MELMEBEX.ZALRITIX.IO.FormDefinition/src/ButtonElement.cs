using System;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition
{
    /// <summary>
    /// ボタンの要素(button)
    /// </summary>
    [Serializable()]
    public class ButtonElement
    {
    }

    /// <summary>
    /// 表示・非表示を切り替えるボタンの要素(hidebutton)
    /// </summary>
    [Serializable()]
    public class HideButtonElement
    {
    }

    /// <summary>
    /// HTML を表示する要素(pre)
    /// </summary>
    [Serializable()]
    public class HTMLElement
    {
    }
}
