using System;
using System.Xml.Serialization;

using SELSATO.MELMEBEX.ZALRITIX.IO.Common;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate
{
	/// <summary>
	/// テンプレートアイテムの変数(block の var 要素)
	/// </summary>
	[Serializable]
	public class TemplateItemVariable
	{
		/// <summary>
		/// IDを取得または設定します
		/// </summary>
		[XmlAttribute("id")]
		public string ID { get; set; }

		/// <summary>
		/// 型を取得または設定します
		/// </summary>
		[XmlAttribute("type")]
		public VariableTypes Type { get; set; }

		/// <summary>
		/// 値を取得または設定します
		/// </summary>
		[XmlText]
		public string Value { get; set; }
	}
}
