namespace SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// 入力フォームアイテム(見出しと要素)
	/// </summary>
	[System.SerializableAttribute()]
	public class FormItem
	{
		/// <summary>
		/// The fields are initialized so that a new item has a caption and an element list before
		/// any data is set.
		/// </summary>
		private FormCaption caption = new FormCaption();
		private FormElements elements = new FormElements();

		/// <summary>
		/// 見出し
		/// </summary>
		[XmlElement("caption")]
		public FormCaption Caption
		{
			get
			{
				return caption;
			}
			set
			{
				if (caption != value)
				{
					caption = value;
				}
			}
		}

		/// <summary>
		/// 要素
		/// </summary>
		[XmlElement("elements")]
		public FormElements Elements
		{
			get
			{
				return elements;
			}
			set
			{
				if (elements != value)
				{
					elements = value;
				}
			}
		}

		public static FormItem DeepClone(FormItem source)
		{
			FormItem ret = null;
			using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
			{
				// For a [Serializable] type, DataContractSerializer copies fields rather than
				// properties. The element objects inside can only be cloned if their types are
				// listed as KnownType on FormElements.
				DataContractSerializer serializer = new DataContractSerializer(typeof(FormItem));
				serializer.WriteObject(stream, source);
				stream.Position = 0;
				ret = (FormItem)serializer.ReadObject(stream);
			}
			return ret;
		}
	}

	/// <summary>
	/// 入力フォームアイテムの見出し
	/// </summary>
	[System.SerializableAttribute()]
	public class FormCaption
	{
		[XmlText]
		public string Value { get; set; }
	}

	/// <summary>
	/// 入力フォームアイテムの要素。要素名は組版アイテム定義(comp_item.xml)の form と同じ。
	/// KnownType は分類・アイテムの DeepClone(DataContractSerializer)のため。
	/// </summary>
	[System.SerializableAttribute()]
	[KnownType(typeof(TextElement))]
	[KnownType(typeof(TextAreaElement))]
	[KnownType(typeof(SelectElement))]
	[KnownType(typeof(RadioButtonElement))]
	[KnownType(typeof(CheckBoxElement))]
	[KnownType(typeof(ZipButtonElement))]
	[KnownType(typeof(HideButtonElement))]
	[KnownType(typeof(ButtonElement))]
	[KnownType(typeof(HTMLElement))]
	public class FormElements
	{
		private List<Object> elements = new List<Object>();

		/// <summary>
		/// Each concrete type maps to its own XML element name, and the mixed elements keep their
		/// document order in one list. A new element type needs an entry here and a matching
		/// KnownType, or serialization and DeepClone fail for it.
		/// </summary>
		[XmlElement(typeof(TextElement), ElementName = "text")]
		[XmlElement(typeof(TextAreaElement), ElementName = "textarea")]
		[XmlElement(typeof(SelectElement), ElementName = "select")]
		[XmlElement(typeof(RadioButtonElement), ElementName = "radio")]
		[XmlElement(typeof(CheckBoxElement), ElementName = "checkbox")]
		[XmlElement(typeof(ZipButtonElement), ElementName = "zipbutton")]
		[XmlElement(typeof(HideButtonElement), ElementName = "hidebutton")]
		[XmlElement(typeof(ButtonElement), ElementName = "button")]
		[XmlElement(typeof(HTMLElement), ElementName = "pre")]
		public List<Object> Elements
		{
			get
			{
				return elements;
			}
			set
			{
				if (elements != value)
				{
					elements = value;
				}
			}
		}
	}
}
