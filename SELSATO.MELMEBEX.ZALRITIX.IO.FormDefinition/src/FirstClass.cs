namespace SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;

	/// <summary>
	/// 入力フォームの大分類
	/// </summary>
	[System.SerializableAttribute()]
	public class FirstClass : FormClassBase
	{
		private List<SecondClass> classes = new List<SecondClass>();

		/// <summary>
		/// 中分類のリスト
		/// </summary>
		[XmlElement("second-class")]
		public List<SecondClass> Classes
		{
			get
			{
				return classes;
			}
			set
			{
				// This compares by reference only. The given list is stored as is, without
				// copying.
				if (classes != value)
				{
					classes = value;
				}
			}
		}

		public static FirstClass DeepClone(FirstClass source)
		{
			FirstClass ret = null;
			using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
			{
				// Here DataContractSerializer is used, not XmlSerializer. It relies on the
				// KnownType list on FormElements for the element objects inside items.
				System.Runtime.Serialization.DataContractSerializer serializer =
				   new System.Runtime.Serialization.DataContractSerializer(typeof(FirstClass));
				serializer.WriteObject(stream, source);
				stream.Position = 0;
				ret = (FirstClass)serializer.ReadObject(stream);
			}
			return ret;
		}

		/// <summary>
		/// 中分類を大分類にする(その小分類は中分類になる)
		/// </summary>
		public static FirstClass ConvertClass(SecondClass source)
		{
			FirstClass ret = new FirstClass();
			ret.CopyFrom(source);
			// Each of the source's third-level classes moves up one level and becomes a
			// second-level class, in the same order.
			ret.Classes = source.Classes.ConvertAll(SecondClass.ConvertClass);
			return ret;
		}

		/// <summary>
		/// 小分類を大分類にする
		/// </summary>
		public static FirstClass ConvertClass(ThirdClass source)
		{
			FirstClass ret = new FirstClass();
			// A third-level class has no subclasses, so Classes stays an empty list.
			ret.CopyFrom(source);
			return ret;
		}

		public void CopyFormClassBase(FirstClass cls)
		{
			this.CopyFrom((FormClassBase)cls.Clone());
		}
	}
}
