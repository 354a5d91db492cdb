/*
 * Defines, for XmlSerializer, two settings files: one rooted at apps, holding app entries that
 * each carry an id, a caption, a design-info section and a list of param elements, and one rooted
 * at user-apps, holding only a fonts list. The Font type is the same one the design-info section
 * uses. GetParameterValue is the only lookup here, and it reads the param list loaded from the
 * file.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp
{
    /// <summary>
    /// 種別設定ファイルのルートです。
    /// </summary>
    [XmlRoot("apps")]
    public class MELMEBEXAppData
    {
        /// <summary>
        /// 種別の一覧（ファイルに書かれた順）
        /// </summary>
        [XmlElement("app")]
        public List<MELMEBEXApp> Apps { get; set; }
    }

    /// <summary>
    /// ユーザー種別設定ファイルのルートです。
    /// </summary>
    [XmlRoot("user-apps")]
    public class MELMEBEXAppUserData
    {
        /// <summary>
        /// ユーザーが登録したフォントの一覧
        /// </summary>
        [XmlArray("fonts")]
        [XmlArrayItem("font")]
        public List<Font> Fonts { get; set; }
    }

    /// <summary>
    /// 種別（アプリケーション）の定義です。
    /// </summary>
    [Serializable]
    public class MELMEBEXApp
    {
        /// <summary>
        /// 種別のID（デザインプロファイルの app 属性と対応する）
        /// </summary>
        [XmlAttribute("id")]
        public string ID { get; set; }

        /// <summary>
        /// 種別の表示名（デザインの保存フォルダー名にもなる）
        /// </summary>
        [XmlAttribute("caption")]
        public string Caption { get; set; }

        /// <summary>
        /// デザイン情報セクション
        /// </summary>
        [XmlElement("design-info")]
        public DesignInfoSection DesignInfo { get; set; }

        /// <summary>
        /// パラメータの一覧
        /// </summary>
        [XmlArray("parameters")]
        [XmlArrayItem("param")]
        public List<AppParameter> Parameters { get; set; }

        /// <summary>
        /// 指定した名前のパラメータの値を取得します。
        /// </summary>
        /// <param name="name">パラメータ名</param>
        /// <returns>パラメータの値。無い場合は string.Empty。</returns>
        public string GetParameterValue(string name)
        {
            // The list stays null when nothing set it, for example an app read without a
            // parameters element; that case falls through to the empty-string result.
            if (this.Parameters != null)
            {
                foreach (AppParameter parameter in this.Parameters)
                {
                    // string.Compare with two arguments is culture-sensitive and case-sensitive,
                    // so "Size" does not match "size"; two nulls compare equal, so a null name
                    // matches the first param that has no id.
                    if (string.Compare(parameter.ID, name) == 0)
                    {
                        // When ids repeat, the first param in file order wins.
                        return parameter.Value;
                    }
                }
            }
            // Reached when the list is null or no id matches. Callers get string.Empty in both
            // cases and cannot tell them apart.
            return string.Empty;
        }
    }

    /// <summary>
    /// 種別のパラメータ（サムネイルの長辺サイズなど）です。
    /// </summary>
    [Serializable]
    public class AppParameter
    {
        /// <summary>
        /// パラメータ名
        /// </summary>
        [XmlAttribute("id")]
        public string ID { get; set; }

        /// <summary>
        /// パラメータの値
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }
}
