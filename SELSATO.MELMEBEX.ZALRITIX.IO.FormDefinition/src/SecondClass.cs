namespace SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;

	/// <summary>
	/// 入力フォームの中分類
	/// </summary>
	[System.SerializableAttribute()]
	public class SecondClass : FormClassBase
	{
		private List<FormItem> items = new List<FormItem>();
		private List<ThirdClass> classes = new List<ThirdClass>();

		/// <summary>
		/// 入力フォームアイテムのリスト
		/// </summary>
		[XmlElement("item")]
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

		/// <summary>
		/// 小分類のリスト
		/// </summary>
		[XmlElement("third-class")]
		public List<ThirdClass> Classes
		{
			get
			{
				return classes;
			}
			set
			{
				if (classes != value)
				{
					classes = value;
				}
			}
		}

		public static SecondClass DeepClone(SecondClass source)
		{
			SecondClass ret = null;
			using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
			{
				System.Runtime.Serialization.DataContractSerializer serializer =
				   new System.Runtime.Serialization.DataContractSerializer(typeof(SecondClass));
				serializer.WriteObject(stream, source);
				stream.Position = 0;
				ret = (SecondClass)serializer.ReadObject(stream);
			}
			return ret;
		}

		/// <summary>
		/// 小分類をアイテムごと中分類にする
		/// </summary>
		public static SecondClass ConvertClass(ThirdClass source)
		{
			SecondClass ret = new SecondClass();
			ret.CopyFrom(source);
			ret.Items = source.Items;
			return ret;
		}

		public void CopyFormClassBase(SecondClass cls)
		{
			this.CopyFrom((FormClassBase)cls.Clone());
		}
	}
}
