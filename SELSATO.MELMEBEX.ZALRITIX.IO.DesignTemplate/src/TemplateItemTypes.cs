/*
 * Lists the kinds of template item block; each XmlEnum gives the word written for that kind in
 * XML.
 */
using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate
{
	/// <summary>
	/// 追加テンプレートアイテムの種類
	/// </summary>
	public enum TemplateItemTypes
	{
		[XmlEnum("paper")]
		Form,
		[XmlEnum("autocomp")]
		CompositeItem,
		[XmlEnum("material")]
		Material,
		[XmlEnum("back")]
		Background,
		[XmlEnum("guide")]
		Guide
	}
}
