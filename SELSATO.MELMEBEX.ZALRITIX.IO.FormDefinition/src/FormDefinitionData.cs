namespace SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;

	/// <summary>
	/// 入力フォームの定義(デザインテンプレートの form 要素)
	/// </summary>
	public class FormDefinitionData
	{
		private List<FirstClass> firstClasses = new List<FirstClass>();

		/// <summary>
		/// 大分類のリスト
		/// </summary>
		[XmlElement("first-class")]
		public List<FirstClass> FirstClasses
		{
			get
			{
				return firstClasses;
			}
			set
			{
				if (firstClasses != value)
				{
					firstClasses = value;
				}
			}
		}

		/// <summary>
		/// 入力フォームのスクリプト
		/// </summary>
		[XmlElement("script")]
		public string ScriptCode { get; set; }

		/// <summary>
		/// 入力チェックのスクリプト
		/// </summary>
		[XmlElement("validator")]
		public string Validator { get; set; }

		/// <summary>
		/// 注意書き
		/// </summary>
		[XmlElement("caution")]
		public string Caution { get; set; }

		/// <summary>
		/// 組版アイテムの要素(名前が "ID#" で始まる)が入力フォームに登録されているかどうか
		/// </summary>
		/// <param name="compItemID">組版アイテムのID</param>
		/// <returns>登録されていればtrue</returns>
		public bool ContainsCompItemElement(string compItemID)
		{
			foreach (FirstClass first in this.FirstClasses)
			{
				foreach (SecondClass second in first.Classes)
				{
					// The list is copied so that adding the third-level items does not change
					// second.Items.
					List<FormItem> items = new List<FormItem>(second.Items);
					foreach (ThirdClass third in second.Classes)
					{
						items.AddRange(third.Items);
					}
					foreach (FormItem item in items)
					{
						foreach (object element in item.Elements.Elements)
						{
							string name = GetElementName(element);
							// IndexOf == 0 is a prefix test, so an ID of "A1" also matches names
							// that start with "A10". A null compItemID throws.
							if (name != null && name.IndexOf(compItemID) == 0)
							{
								return true;
							}
						}
					}
				}
			}
			// An empty FirstClasses list, or classes without items, gives false.
			return false;
		}

		/// <summary>
		/// 組版アイテムから作られる要素の名前(ほかの要素は null)
		/// </summary>
		private static string GetElementName(object element)
		{
			if (element is TextElement) return ((TextElement)element).Name;
			if (element is TextAreaElement) return ((TextAreaElement)element).Name;
			if (element is SelectElement) return ((SelectElement)element).Name;
			if (element is RadioButtonElement) return ((RadioButtonElement)element).Name;
			if (element is CheckBoxElement) return ((CheckBoxElement)element).Name;
			// Button, zip, hide and HTML elements return null and never count as composition
			// items.
			return null;
		}
	}
}
