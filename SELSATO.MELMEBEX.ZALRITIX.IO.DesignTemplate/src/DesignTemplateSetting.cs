/*
 * Models the contents of Design.xml for XmlSerializer: a root template element with a version, an
 * auto-composition flag, script code kept in a CDATA section, a list of item blocks, extended data
 * and a form definition. After deserialization the raw block list has to be sorted into the two
 * typed properties by SetTemplateItems. From then on the Blocks getter rebuilds its list from
 * those two properties, so items added through CompItemTemplateItems reach the saved file.
 * ExtendedData and ExtendedDataVariable hold values that are looked up by ID. The enums and their
 * extension methods turn design-info and plate-type values into data names and Japanese captions.
 */
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;
using SELSATO.MELMEBEX.ZALRITIX.IO.Common;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using SELSATO.MELMEBEX.ZALRITIX.IO.CompositionItem;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate
{
	/// <summary>
	/// デザインテンプレートに関するデータを表すクラスです
	/// </summary>
	[XmlRoot("template")]
	public class DesignTemplateData
	{

		////////////////////////////////////////////////////////
		#region public property for xml serialize

		/// <summary>
		/// Jdimのバージョンを取得または設定します
		/// </summary>
		[XmlAttribute("ver")]
		public string Version
		{
			// The setter discards any value read from XML, so Version always reports the field's
			// initial "2.0" and every saved file is stamped with it.
			get { return version; }
			set
			{
				// ダミー
			}
		}

		/// <summary>
		/// 自動構成するかどうかを取得または設定します
		/// </summary>
		[XmlAttribute("autocomp")]
		public bool IsAutoComp
		{
			get { return isAutoComp; }
			set
			{
				if (this.isAutoComp != value)
				{
					this.isAutoComp = value;
				}
			}
		}

		/// <summary> デバッグコードを取得または設定します </summary>
		[XmlElement("alignment")]
		public XmlCDataSection ScriptCodeCData
		{
			// Each read builds a fresh CDATA node from ScriptCode, so when IsAutoComp is false the
			// written alignment element is empty; on read, the setter stores the section's text
			// whatever the flag is.
			get { return new XmlDocument().CreateCDataSection(this.ScriptCode); }
			set { this.ScriptCode = value.Data; }
		}

		/// <summary>
		/// カテゴリのリストを取得または設定します
		/// </summary>
		[XmlElement("blocks")]
		public List<TemplateItems> Blocks
		{
			get
			{
				// Once both typed blocks are set, the list is replaced by exactly those two,
				// composition block first, and any other block read from XML, such as a material
				// block, is left out of what the getter returns and of what Save writes. Until
				// both are set, the list is returned as it was deserialized, or null.
				if (compItemTemplateItems != null && formSettingTemplateItems != null)
				{
					blocks = new List<TemplateItems>();
					blocks.Add(compItemTemplateItems);
					blocks.Add(formSettingTemplateItems);
				}
				return this.blocks;
			}
			set { this.blocks = value; }
		}

		/// <summary>
		/// Sorts the deserialized blocks into the two typed properties by their Type. If several
		/// blocks share a type, the last one wins, and blocks of other types stay only in the raw
		/// list.
		/// </summary>
		public void SetTemplateItems()
		{
			foreach (var block in this.blocks)
			{
				if (block.Type == TemplateItemTypes.CompositeItem)
				{
					CompItemTemplateItems = block;
				}
				else if (block.Type == TemplateItemTypes.Form)
				{
					FormSettingTemplateItems = block;
				}
			}
		}

		/// <summary>
		/// 拡張情報データのリストを取得または設定します
		/// </summary>
		[XmlArray("extended-data")]
		[XmlArrayItem("class")]
		public List<ExtendedData> ExtendedDatas
		{
			get
			{
				// A missing list is replaced by an empty one on first read, so callers can add to
				// the list without a null check.
				if (this.extendedDatas == null)
				{
					this.extendedDatas = new List<ExtendedData>();
				}
				return this.extendedDatas;
			}
			set
			{
				if (this.extendedDatas != value)
				{
					this.extendedDatas = value;
				}
			}
		}

		/// <summary>
		/// テンプレートフォームを取得または設定します
		/// </summary>
		[XmlElement("form")]
		public FormDefinitionData TemplateForm
		{
			get
			{
				// As with ExtendedDatas, a missing form is replaced by an empty FormDefinitionData
				// on first read, so this getter never returns null.
				if (this.templateForm == null)
				{
					this.templateForm = new FormDefinitionData();
				}
				return this.templateForm;
			}
			set
			{
				if (this.templateForm != value)
				{
					this.templateForm = value;
				}
			}
		}

		#endregion public property for xml serialize


		////////////////////////////////////////////////////////
		#region private variables

		/// <summary>
		/// エディタのバージョン
		/// </summary>
		private string version = "2.0";

		/// <summary> デバッグコード </summary>
		private string scriptCode = string.Empty;

		#endregion private variables


		/// <summary>
		/// デフォルト コンストラクタ
		/// </summary>
		public DesignTemplateData()
		{ }


		#region public property

		/// <summary> デバッグコードを取得または設定します </summary>
		[XmlIgnore]
		public string ScriptCode
		{
			get
			{
				// The stored script is hidden while auto-composition is off: with IsAutoComp false
				// this returns "" even when a script was set or loaded, and turning the flag back
				// on exposes the script again.
				if (this.IsAutoComp)
				{
					return this.scriptCode;
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				if (this.scriptCode != value)
				{
					this.scriptCode = value;
				}
			}
		}

		/// <summary>
		/// 編集されたかどうかを取得します
		/// </summary>
		[XmlIgnore]
		public bool IsEdited
		{
			get { return this.isEdited; }
			// Only this assembly can set the flag; DesignTemplateFile.Save clears it after
			// writing.
			internal set
			{
				if (this.isEdited != value)
				{
					this.isEdited = value;
				}
			}
		}

		private bool isAutoComp;
		private List<TemplateItems> blocks;

		private List<ExtendedData> extendedDatas;

		private FormDefinitionData templateForm;
		private bool isEdited;

		private TemplateItems compItemTemplateItems;
		private TemplateItems formSettingTemplateItems;

		private bool isFormLink;

		#endregion public property



		/// <summary>
		/// 自動構成の要素
		/// </summary>
		[XmlIgnore]
		public TemplateItems CompItemTemplateItems
		{
			get
			{
				return this.compItemTemplateItems;
			}
			set
			{
				// Assigning a block also stamps its Type, so the block is written back as an
				// autocomp block whatever type it had before. Assigning the same instance again
				// does nothing.
				if (this.compItemTemplateItems != value)
				{
					this.compItemTemplateItems = value;
					this.compItemTemplateItems.Type = TemplateItemTypes.CompositeItem;
				}
			}
		}

		/// <summary>
		/// フォームの設定の要素
		/// </summary>
		[XmlIgnore]
		public TemplateItems FormSettingTemplateItems
		{
			get
			{
				return this.formSettingTemplateItems;
			}
			set
			{
				// Works like CompItemTemplateItems, except that the assigned block is stamped as a
				// paper (Form) block.
				if (this.formSettingTemplateItems != value)
				{
					this.formSettingTemplateItems = value;
					this.formSettingTemplateItems.Type = TemplateItemTypes.Form;
				}
			}
		}

		/// <summary>
		/// フォーム側から変更されたかどうか
		/// </summary>
		[XmlIgnore]
		public bool IsFormLink
		{
			get { return this.isFormLink; }
			set
			{
				if (this.isFormLink != value)
				{
					this.isFormLink = value;
				}
			}
		}


		#region public method

		/// <summary>
		/// The composition block and its item list are created on first use, so the first
		/// AddCompositionItem on a template without such a block starts a new block, which the
		/// property setter types as CompositeItem.
		/// </summary>
		private void AddTemplateItem(TemplateItem item)
		{
			if (this.CompItemTemplateItems == null)
			{
				this.CompItemTemplateItems = new TemplateItems();
			}
			if (this.CompItemTemplateItems.Items == null)
			{
				this.CompItemTemplateItems.Items = new List<TemplateItem>();
			}
			this.CompItemTemplateItems.Items.Add(item);
		}

		/// <summary>
		/// 自動構成要素を作成する
		/// </summary>
		/// <param name="compItem">デザインデータ自動構成要素</param>
		/// <returns>自動構成要素</returns>
		public TemplateItem AddCompositionItem(CompItem compItem)
		{
			// The item is built from the definition and appended to the composition block, and the
			// caller gets the same instance that was stored, so later changes to it show up in the
			// template.
			var templateItem = new TemplateItem(compItem);
			AddTemplateItem(templateItem);
			return templateItem;
		}


		/// <summary>
		/// デザインテンプレート親記述要素類からデザインの拡張情報を取得する
		/// </summary>
		/// <param name="classID">ID</param>
		/// <returns>拡張情報</returns> 
		public ExtendedData GetExtendedData(string classID)
		{
			// Read through the lazy getter, so a template without extended data yields null.
			// The first ID match wins, and the match is ordinal.
			foreach (var extData in this.ExtendedDatas)
			{
				if (string.Compare(extData.ID, classID) == 0)
				{
					return extData;
				}
			}
			return null;
		}
		#endregion

	}


	/// <summary>
	/// デザインテンプレート親記述要素類から拡張情報を表すクラスです
	/// </summary>
	public class ExtendedData
	{
		#region xml serialize properties

		/// <summary>
		///  IDを取得または設定します
		/// </summary>
		[XmlAttribute("id")]
		public string ID
		{
			get { return this.id; }
			set
			{
				if (this.id != value)
				{
					this.id = value;
				}
			}
		}

		/// <summary>
		///  名前を取得または設定します
		/// </summary>
		[XmlAttribute("caption")]
		public string Caption
		{
			get { return this.caption; }
			set
			{
				if (this.caption != value)
				{
					this.caption = value;
				}
			}
		}

		/// <summary>
		///  スクリプト変数のリストを取得または設定します
		/// </summary>
		[XmlElement("item")]
		public List<ExtendedDataVariable> Variables
		{
			get { return this.variables; }
			set
			{
				if (this.variables != value)
				{
					this.variables = value;
				}
			}
		}
		#endregion

		/// <summary>
		/// The fields start as empty strings and an empty list, so a newly constructed instance has
		/// no null members until a setter assigns one.
		/// </summary>
		private string id = string.Empty;
		private string caption = string.Empty;
		private List<ExtendedDataVariable> variables = new List<ExtendedDataVariable>();

		/// <summary>
		/// 拡張情報を参照する
		/// </summary>
		/// <param name="designInfoID">ID</param>
		/// <returns>参照された拡張情報</returns>
		public ExtendedDataVariable GetVariable(string designInfoID)
		{
			// Linear search that returns the first variable whose ID matches exactly, case
			// included, or null when none matches.
			foreach (var variable in this.variables)
			{
				if (string.Compare(variable.ID, designInfoID) == 0)
				{
					return variable;
				}
			}
			return null;
		}

		/// <summary>
		/// 拡張情報IDから拡張情報の値を参照する
		/// </summary>
		/// <param name="designInfoID">ID</param>
		/// <returns>参照した値</returns>
		public string GetVariableValue(string designInfoID)
		{
			// A missing variable yields "" rather than null, so callers cannot tell a missing ID
			// from an empty value.
			var val = GetVariable(designInfoID);
			if (val != null)
			{
				return val.Value;
			}
			return string.Empty;
		}

	}


	/// <summary>
	/// デザインテンプレート親記述要素類から拡張情報を表すクラスです
	/// </summary>
	public class ExtendedDataVariable
	{
		#region xml serialize properties

		/// <summary>
		/// IDを取得または設定します
		/// </summary>
		[XmlAttribute("id")]
		public string ID
		{
			get { return this.id; }
			set
			{
				if (this.id != value)
				{
					this.id = value;
				}
			}
		}

		/// <summary>
		///  名前を取得または設定します
		/// </summary>
		[XmlAttribute("caption")]
		public string Caption
		{
			get { return this.caption; }
			set
			{
				if (this.caption != value)
				{
					this.caption = value;
				}
			}
		}

		/// <summary>
		///  型を取得または設定します
		/// </summary>
		[XmlAttribute("type")]
		public VariableTypes Type { get; set; }

		/// <summary>
		/// データを取得または設定します
		/// </summary>
		[XmlText]
		public string Value
		{
			// Stored as the text content of the item element rather than as an attribute; for
			// example, <item id="Width">210</item> gives Value "210".
			get { return this.value; }
			set
			{
				if (this.value != value)
				{
					this.value = value;
				}
			}
		}
		#endregion

		private string id = string.Empty;
		private string caption = string.Empty;
		private string value = string.Empty;
	}


	/// <summary>
	/// デザイン情報のID
	/// </summary>
	public enum DesignInfoID
	{
		/// <summary> 用紙サイズ(幅) </summary>
		FormSizeWidth,
		/// <summary> 用紙サイズ(高さ) </summary>
		FormSizeHeight,
		/// <summary> 版数(印刷色タイプ) </summary>
		PlateType,
		/// <summary> 印刷可能領域 </summary>
		PrintableAreas,
		/// <summary> 印刷不可能領域 </summary>
		UnprintableAreas,
		/// <summary> 写真フレームボタン領域 </summary>
		PhotoFrameButtonAreas,
		/// <summary> 表示保証領域(上) </summary>
		EnsureDisplayAreaTop,
		/// <summary> 表示保証領域(下) </summary>
		EnsureDisplayAreaBottom,
		/// <summary> 表示保証領域(左) </summary>
		EnsureDisplayAreaLeft,
		/// <summary> 表示保証領域(右) </summary>
		EnsureDisplayAreaRight,
		/// <summary> 塗足しサイズ </summary>
		PaintAdditionSize,
		/// <summary> デザイン名 </summary>
		DesignName,
		/// <summary> コピー元のデザイン名 </summary>
		OriginDesignName,
		/// <summary> 作成日時 </summary>
		CreateDateTime,
		/// <summary> 作成者 </summary>
		CreateUserName,
		/// <summary> 更新日時 </summary>
		ModifyDateTime,
		/// <summary> 更新者 </summary>
		ModifyUserName,
		/// <summary> サムネイル出力パターン </summary>
		ThumbPattern,
		/// <summary> デフォルトフォント </summary>
		DefaultFont,

		// Other names used by the editors; each shares its member's value (same GetName ID and
		// caption).
		Width = FormSizeWidth,
		Height = FormSizeHeight,
		PlaceAbleArea = PrintableAreas,
		ProhibitArea = UnprintableAreas,
		SetsumeisyoPattern = ThumbPattern,
		SampleTextPattern = ThumbPattern,
		FontName = DefaultFont,
	}

	/// <summary>
	/// 版数の種類
	/// </summary>
	public enum PlateTypes
	{
		/// <summary>
		/// フルカラー
		/// </summary>
		Color,
		/// <summary>
		/// 1色
		/// </summary>
		OneColor,
		/// <summary>
		/// 2色
		/// </summary>
		TwoColors,
	}

	/// <summary>
	/// 版数の種類のextension
	/// </summary>
	public static class PlateTypesExtension
	{
		/// <summary>
		/// 版数の種類の名前を取得します
		/// </summary>
		/// <param name="e">依存オブジェクトのインスタンス</param>
		/// <returns>版数の種類を表す文字列</returns>
		public static string GetName(this PlateTypes e)
		{
			// A value outside the three members, such as (PlateTypes)5, falls to the default
			// branch and comes back as its number text "5".
			switch (e)
			{
				case PlateTypes.Color:
					return "カラー";
				case PlateTypes.OneColor:
					return "1色";
				case PlateTypes.TwoColors:
					return "2色";
				default:
					return e.ToString();
			}
		}
	}

	/// <summary>
	/// 変数ID のextensionメソッド
	/// </summary>
	public static class DesignInfoIDExtension
	{
		/// <summary>
		/// 変数ID のextensionメソッド
		/// </summary>
		/// <param name="e">依存オブジェクトのインスタンス</param>
		/// <returns>変数ID を表す文字列</returns>
		public static string GetName(this DesignInfoID e)
		{
			// Returns the ID string used in the data, which often differs from the member name:
			// PaintAdditionSize gives "PaperOffset", DesignName gives "DesignID" and
			// UnprintableAreas gives "NotPrintableArea".
			switch (e)
			{
				case DesignInfoID.FormSizeWidth:
					return "Width";

				case DesignInfoID.FormSizeHeight:
					return "Height";

				case DesignInfoID.PlateType:
					return "PlateType";

				case DesignInfoID.PrintableAreas:
					return "PrintableArea";

				case DesignInfoID.UnprintableAreas:
					return "NotPrintableArea";

				case DesignInfoID.PhotoFrameButtonAreas:
					return "PhotoFrameButtonArea";

				case DesignInfoID.EnsureDisplayAreaTop:
					return "DisplayAreaTop";

				case DesignInfoID.EnsureDisplayAreaBottom:
					return "DisplayAreaBottom";

				case DesignInfoID.EnsureDisplayAreaLeft:
					return "DisplayAreaLeft";

				case DesignInfoID.EnsureDisplayAreaRight:
					return "DisplayAreaRight";

				case DesignInfoID.PaintAdditionSize:
					return "PaperOffset";

				case DesignInfoID.DesignName:
					return "DesignID";

				case DesignInfoID.OriginDesignName:
					return "OrgDesignID";

				case DesignInfoID.CreateDateTime:
					return "CreateDate";

				case DesignInfoID.CreateUserName:
					return "CreateUser";

				case DesignInfoID.ModifyDateTime:
					return "ModifyDate";

				case DesignInfoID.ModifyUserName:
					return "ModifyUser";

				case DesignInfoID.ThumbPattern:
					return "ThumbPattern";

				case DesignInfoID.DefaultFont:
					return "DefaultFont";

				default:
					return e.ToString();
			}
		}
		
		/// <summary>
		/// キャプションを取得する。
		/// </summary>
		/// <param name="e">依存オブジェクトのインスタンス</param>
		/// <returns>変数ID を表す文字列</returns>
		public static string GetCaption(this DesignInfoID e)
		{
			// Returns a Japanese caption for each ID, the same text as that member's summary
			// comment, and an undefined value falls back to its ToString text.
			switch (e)
			{
				case DesignInfoID.FormSizeWidth:
					return "用紙サイズ(幅)";
				case DesignInfoID.FormSizeHeight:
					return "用紙サイズ(高さ)";
				case DesignInfoID.PlateType:
					return "版数(印刷色タイプ)";
				case DesignInfoID.PrintableAreas:
					return "印刷可能領域";
				case DesignInfoID.UnprintableAreas:
					return "印刷不可能領域";
				case DesignInfoID.PhotoFrameButtonAreas:
					return "写真フレームボタン領域";
				case DesignInfoID.EnsureDisplayAreaTop:
					return "表示保証領域(上)";
				case DesignInfoID.EnsureDisplayAreaBottom:
					return "表示保証領域(下)";
				case DesignInfoID.EnsureDisplayAreaLeft:
					return "表示保証領域(左)";
				case DesignInfoID.EnsureDisplayAreaRight:
					return "表示保証領域(右)";
				case DesignInfoID.PaintAdditionSize:
					return "塗足しサイズ";
				case DesignInfoID.DesignName:
					return "デザイン名";
				case DesignInfoID.OriginDesignName:
					return "コピー元のデザイン名";
				case DesignInfoID.CreateDateTime:
					return "作成日時";
				case DesignInfoID.CreateUserName:
					return "作成者";
				case DesignInfoID.ModifyDateTime:
					return "更新日時";
				case DesignInfoID.ModifyUserName:
					return "更新者";
				case DesignInfoID.ThumbPattern:
					return "サムネイル出力パターン";
				case DesignInfoID.DefaultFont:
					return "デフォルトフォント";
				default:
					return e.ToString();
			}
		}
	}
}
