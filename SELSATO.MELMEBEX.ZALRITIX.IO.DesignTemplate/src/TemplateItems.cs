/*
 * Groups template items of one kind into a block: Type is written as the type attribute and each
 * item as a block element. Type defaults to CompositeItem and Items to an empty list, so an
 * instance made in code can take items straight away.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;
using SELSATO.MELMEBEX.ZALRITIX.IO.Common;
using SELSATO.MELMEBEX.ZALRITIX.IO.CompositionItem;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate
{
	public class TemplateItems
	{

		private TemplateItemTypes type = TemplateItemTypes.CompositeItem;
		private List<TemplateItem> items = new List<TemplateItem>();

		[XmlAttribute("type")]
		public TemplateItemTypes Type
		{
			get { return this.type; }
			set
			{
				if (this.type != value)
				{
					this.type = value;
				}
			}
		}

		/// <summary>
		/// テンプレートアイテムのリストを取得または設定します
		/// </summary>
		[XmlElement("block")]
		public List<TemplateItem> Items
		{
			get
			{
				return this.items;
			}
			set
			{
				if (this.items != value)
				{
					this.items = value;
				}
			}
		}
	}

}
