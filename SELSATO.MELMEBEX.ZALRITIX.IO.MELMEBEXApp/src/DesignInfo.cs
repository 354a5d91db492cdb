using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SELSATO.MELMEBEX.ZALRITIX.IO.Common;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp
{
    /// <summary>
    /// 種別の設計情報セクションです（情報区分、フォント、変数）。
    /// </summary>
    [Serializable]
    public class DesignInfoSection
    {
        /// <summary>
        /// 情報区分の一覧
        /// </summary>
        [XmlElement("class")]
        public List<InfoClass> Classes { get; set; }

        /// <summary>
        /// 選択できるフォントの一覧
        /// </summary>
        [XmlArray("fonts")]
        [XmlArrayItem("font")]
        public List<Font> Fonts { get; set; }

        /// <summary>
        /// 変数リストから選択できる変数の一覧
        /// </summary>
        [XmlArray("variables")]
        [XmlArrayItem("var")]
        public List<AppVariable> Variables { get; set; }

        /// <summary>
        /// 指定したIDの情報区分を取得します。
        /// </summary>
        /// <param name="classID">情報区分のID</param>
        /// <returns>情報区分。見つからない場合は null。</returns>
        public InfoClass GetClass(string classID)
        {
            foreach (InfoClass cls in this.Classes)
            {
                if (string.Compare(cls.ID, classID) == 0)
                {
                    return cls;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// 情報区分です。
    /// </summary>
    [Serializable]
    public class InfoClass
    {
        /// <summary>
        /// 情報区分のID
        /// </summary>
        [XmlAttribute("id")]
        public string ID { get; set; }

        /// <summary>
        /// 情報区分の表示名
        /// </summary>
        [XmlAttribute("caption")]
        public string Caption { get; set; }

        /// <summary>
        /// 情報項目の一覧
        /// </summary>
        [XmlElement("item")]
        public List<DesignInfo> Infos { get; set; }

        /// <summary>
        /// 指定したIDの情報項目を取得します。
        /// </summary>
        /// <param name="id">情報項目のID</param>
        /// <returns>情報項目。見つからない場合は null。</returns>
        public DesignInfo GetDesignInfo(string id)
        {
            foreach (DesignInfo info in this.Infos)
            {
                if (string.Compare(info.ID, id) == 0)
                {
                    return info;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// 情報項目（値の型、入力コントロール、選択肢）です。
    /// </summary>
    [Serializable]
    public class DesignInfo
    {
        /// <summary>
        /// 情報項目のID
        /// </summary>
        [XmlAttribute("id")]
        public string ID { get; set; }

        /// <summary>
        /// 情報項目の表示名
        /// </summary>
        [XmlAttribute("caption")]
        public string Caption { get; set; }

        /// <summary>
        /// 値の型
        /// </summary>
        [XmlAttribute("type")]
        public VariableTypes Type { get; set; }

        /// <summary>
        /// 入力コントロールの種類
        /// </summary>
        [XmlAttribute("controlType")]
        public ControlTypes ControlType { get; set; }

        /// <summary>
        /// 値を編集できるか
        /// </summary>
        [XmlAttribute("editable")]
        public bool IsEditable { get; set; }

        /// <summary>
        /// 値を複数持てるか
        /// </summary>
        [XmlAttribute("multiple")]
        public bool IsMultiple { get; set; }

        /// <summary>
        /// 選択肢の一覧
        /// </summary>
        [XmlElement("option")]
        public List<Choice> Choices { get; set; }
    }

    /// <summary>
    /// 変数リストの変数です。
    /// </summary>
    [Serializable]
    public class AppVariable
    {
        /// <summary>
        /// 変数の表示名
        /// </summary>
        [XmlAttribute("caption")]
        public string Caption { get; set; }

        /// <summary>
        /// 変数の値（保存される値）
        /// </summary>
        [XmlAttribute("value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// フォントです。
    /// </summary>
    [Serializable]
    public class Font
    {
        /// <summary>
        /// フォントのID（保存される値）
        /// </summary>
        [XmlAttribute("id")]
        public string ID { get; set; }

        /// <summary>
        /// フォントの表示名
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }
}
