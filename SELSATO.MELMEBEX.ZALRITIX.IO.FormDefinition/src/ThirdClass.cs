/*
 * Holds a list of form items on top of the shared form class state. DeepClone copies a whole
 * instance by writing it to memory with a data contract serializer and reading it back;
 * CopyFormClassBase copies base-class state from another instance's clone.
 */
namespace SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	public class ThirdClass : FormClassBase
	{
		private List<FormItem> items = new List<FormItem>();

		/// <summary>
		/// XmlSerializer writes each list entry as its own repeated "item" element.
		/// </summary>
		[XmlElement("item", Type = typeof(SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition.FormItem))]
		public List<FormItem> Items
		{
			get
			{
				return items;
			}
			set
			{
				if (items != value)
				{
					items = value;
				}
			}
		}

		public static ThirdClass DeepClone(ThirdClass source)
		{
			ThirdClass ret = null;
			using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
			{
				System.Runtime.Serialization.DataContractSerializer serializer =
				   new System.Runtime.Serialization.DataContractSerializer(typeof(ThirdClass));
				serializer.WriteObject(stream, source);
				// Rewinding lets ReadObject read the data just written instead of starting at the
				// stream's end.
				stream.Position = 0;
				ret = (ThirdClass)serializer.ReadObject(stream);
			}
			return ret;
		}

		public void CopyFormClassBase(ThirdClass cls)
		{
			// cls must not be null, because its Clone is called before CopyFrom runs.
			this.CopyFrom((FormClassBase)cls.Clone());
		}
	}
}
