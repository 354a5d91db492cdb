namespace SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition
{
	using System.Xml.Serialization;

	/// <summary>
	/// 入力フォームの分類(大・中・小)に共通の情報
	/// </summary>
	[System.SerializableAttribute()]
	public class FormClassBase
	{
		/// <summary>
		/// 分類名
		/// </summary>
		[XmlAttribute("caption")]
		public string Caption { get; set; }

		/// <summary>
		/// 共通の情報を複製する
		/// </summary>
		public object Clone()
		{
			return this.MemberwiseClone();
		}

		/// <summary>
		/// 共通の情報を写す
		/// </summary>
		public void CopyFrom(FormClassBase source)
		{
			this.Caption = source.Caption;
		}
	}
}
