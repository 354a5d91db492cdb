using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SELSATO.Collections;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.CatalogInfo
{
	/// <summary>
	/// DesignCatalogInfo
	/// </summary>
	public class CatalogInfo
	{
		/// <summary>
		/// DesignCatalogInfo identifier.
		/// </summary>
		[XmlAttribute("id")]
		public String CatalogID { get; set; }

		/// <summary>
		/// The Datas list is the only serialized state; every other property reads from or writes
		/// to it, so the private fields below act as caches and comparison baselines.
		/// </summary>
		private List<CatalogData> datas;
		/// <summary>
		/// Data items of the catalog.
		/// </summary>
		[XmlElement("item")]
		public List<CatalogData> Datas
		{
			// Lazily creates the list so callers and the XML serializer can always add items
			// without a null check.
			get
			{
				if (datas == null)
				{
					datas = new List<CatalogData>();
				}
				return datas;
			}
			set
			{
				// Assigning the same list again is a no-op; a different list replaces all
				// key/value items at once.
				if (datas != value)
				{
					datas = value;
				}
			}
		}

		/// <summary>
		/// Occurs when a data item has been changed.
		/// </summary>
		public event EventHandler DataChanged;
		/// <summary>
		/// The maximum date/time value.
		/// </summary>
		private readonly DateTime MaxDateTime = new DateTime(9998, 12, 31, 0, 0, 0);

		/// <summary>
		/// The design name.
		/// </summary>
		private string designName = string.Empty;
		/// <summary>
		/// The design template ID.
		/// </summary>
		private string designTemplateID = string.Empty;
		/// <summary>
		/// First description. 50 characters.
		/// </summary>
		private string summary1 = string.Empty;
		/// <summary>
		/// Second description. 50 characters.
		/// </summary>
		private string summary2 = string.Empty;
		/// <summary>
		/// Third description. 50 characters.
		/// </summary>
		private string summary3 = string.Empty;
		/// <summary>
		/// Fourth description. 50 characters.
		/// </summary>
		private string summary4 = string.Empty;
		/// <summary>
		/// Fifth description. 50 characters.
		/// </summary>
		private string summary5 = string.Empty;
		/// <summary>
		/// Installment icon. 30 characters.
		/// </summary>
		private string icon1 = string.Empty;
		/// <summary>
		/// Association icon. 30 characters.
		/// </summary>
		private string icon2 = string.Empty;
		/// <summary>
		/// Campaign icon. 30 characters.
		/// </summary>
		private string icon3 = string.Empty;
		/// <summary>
		/// Preparation icon. 30 characters.
		/// </summary>
		private string icon4 = string.Empty;

		/// <summary>
		/// Initialize.
		/// </summary>
		public CatalogInfo()
		{
			// Both keyword lists exist from construction, so their Changed handlers keep the
			// stored "$"-joined value in step with edits made through the returned list.
			keywords1 = new AGArrayList();
			keywords1.Changed += new EventHandler(keywords1_Changed);
			keywords2 = new AGArrayList();
			keywords2.Changed += new EventHandler(keywords2_Changed);

			icon1DisplayStartTime = System.DateTime.Today;
			icon1DisplayEndTime = MaxDateTime;
			icon2DisplayStartTime = System.DateTime.Today;
			icon2DisplayEndTime = MaxDateTime;
			icon3DisplayStartTime = System.DateTime.Today;
			icon3DisplayEndTime = MaxDateTime;
			icon4DisplayStartTime = System.DateTime.Today;
			icon4DisplayEndTime = MaxDateTime;
		}

		/// <summary>
		/// Executed when the second keyword has been changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void keywords2_Changed(object sender, EventArgs e)
		{
			// GetKeywords clears the list before refilling it; without this guard that Clear would
			// write an empty keyword value back into Datas and wipe the stored keywords.
			if (workingGetKeywords)
			{
				return;
			}

			// Rewrites the whole stored value from the list on every change.
			SetKeyowrds(keywords2, CatalogKeys.Keywords2);
		}

		/// <summary>
		/// Executed when the first keyword has been changed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void keywords1_Changed(object sender, EventArgs e)
		{
			if (workingGetKeywords)
			{
				return;
			}

			// Same guard as for the second keywords: skip the write-back while the list is being
			// rebuilt from stored data.
			SetKeyowrds(keywords1, CatalogKeys.Keywords1);
		}

		/// <summary>
		/// Gets the value of the specified key.
		/// </summary>
		/// <param name="key">Key.</param>
		/// <returns>Value</returns>
		private string GetDataValue(CatalogKeys key)
		{
			// Returns the first item whose key matches exactly (ordinal, case-sensitive); a
			// missing key yields an empty string, never null.
			if (Datas != null)
			{
				string keyName = key.GetKeyName();

				foreach (CatalogData item in Datas)
				{
					if (string.Compare(item.Key, keyName) == 0)
					{
						// An empty value is written as an empty element, which reads back as null.
						return item.Value ?? string.Empty;
					}
				}
			}
			return string.Empty;
		}
		/// <summary>
		/// Create a data item.
		/// </summary>
		/// <param name="key">Key.</param>
		/// <param name="value">Value.</param>
		/// <returns>Data item.</returns>
		private CatalogData CreateData(CatalogKeys key, string value)
		{
			return new CatalogData()
			{
				Key = key.GetKeyName(),
				Value = value,
			};
		}
		/// <summary>
		/// Set the value to the specified key.
		/// </summary>
		/// <param name="key">Key.</param>
		/// <param name="value">Value.</param>
		private void SetDataValue(CatalogKeys key, string value)
		{
			// Unreachable through the Datas getter, which never returns null, but keeps the method
			// independent of that getter.
			if (Datas == null)
			{
				Datas = new List<CatalogData>();
			}

			string keyName = key.GetKeyName();
			CatalogData item = null;
			// Only the first matching item is updated; if a loaded file holds duplicate keys,
			// later duplicates stay unchanged.
			foreach (CatalogData data in Datas)
			{
				if (string.Compare(data.Key, keyName) == 0)
				{
					item = data;
					break;
				}
			}

			// A key that has never been set gets a new item appended at the end of the list.
			if (item == null)
			{
				Datas.Add(CreateData(key, value));
			}
			else
			{
				item.Value = value;
			}

			// Raised on every write, including writes that store the same value again.
			if (DataChanged != null)
			{
				DataChanged(this, System.EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets/sets the design name.
		/// </summary>
		[XmlIgnore]
		public string DesignName
		{
			get
			{
				// The getter refreshes the cached field from Datas, so the setter's comparison is
				// against the last value read or written.
				designName = GetDataValue(CatalogKeys.DesignName);
				return designName;
			}
			set
			{
				// Setting the current value again leaves Datas untouched and raises no
				// DataChanged.
				if (designName != value)
				{
					designName = value;
					SetDataValue(CatalogKeys.DesignName, designName);
				}
			}
		}
		/// <summary>
		/// Gets/sets the design template ID.
		/// </summary>
		[XmlIgnore]
		public string DesignTemplateID
		{
			get
			{
				designTemplateID = GetDataValue(CatalogKeys.DesignTemplateID);
				return designTemplateID;
			}
			set
			{
				if (designTemplateID != value)
				{
					designTemplateID = value;
					SetDataValue(CatalogKeys.DesignTemplateID, designTemplateID);
				}
			}
		}

		/// <summary>
		/// Convert the line breaks " \ r \ n" into " <BR>".
		/// </summary>
		/// <param name="source">Original character string.</param>
		/// <returns>Character string encoded.</returns>
		private string EncodeBreak(string source)
		{
			// Stored descriptions never contain CRLF; "a\r\nb" is saved as "a<BR>b". A lone "\n"
			// is left as it is.
			return source.Replace("\r\n", "<BR>");
		}
		/// <summary>
		/// Convert the " <BR>" into " \ r \ n".
		/// </summary>
		/// <param name="source">Original character string.</param>
		/// <returns>Character string decoded.</returns>
		private string DecodeBreak(string source)
		{
			// Any literal "<BR>" typed by a user also comes back as a line break, so the round
			// trip is not exact for such text.
			return source.Replace("<BR>", "\r\n");
		}

		/// <summary>
		/// Gets/sets the first description. 50 characters.
		/// "\ r \ n" is converted into "<BR>" before it is output, and it is returned by changing into "\ r \ n" at the time of the input.
		/// </summary>
		[XmlIgnore]
		public string Summary1
		{
			get
			{
				string source = GetDataValue(CatalogKeys.Description1);
				summary1 = DecodeBreak(source);
				return summary1;
			}
			set
			{
				// The comparison is against the decoded text from the last get, while the field
				// then holds the encoded text; after a set with line breaks the next set always
				// writes.
				if (summary1 != value)
				{
					summary1 = EncodeBreak(value);
					SetDataValue(CatalogKeys.Description1, summary1);
				}
			}
		}
		/// <summary>
		/// Gets/sets the second description. 50 characters.
		/// "\ r \ n" is converted into "<BR>" before it is output, and it is returned by changing into "\ r \ n" at the time of the input.
		/// </summary>
		[XmlIgnore]
		public string Summary2
		{
			get
			{
				string source = GetDataValue(CatalogKeys.Description2);
				summary2 = DecodeBreak(source);
				return summary2;
			}
			set
			{
				if (summary2 != value)
				{
					summary2 = EncodeBreak(value);
					SetDataValue(CatalogKeys.Description2, summary2);
				}
			}
		}
		/// <summary>
		/// Gets/sets the third description. 50 characters.
		/// "\r\n" is converted into "<BR>" before it is output, and it is returned by changing into "\ r \ n" at the time of the input.
		/// </summary>
		[XmlIgnore]
		public string Summary3
		{
			get
			{
				string source = GetDataValue(CatalogKeys.Description3);
				summary3 = DecodeBreak(source);
				return summary3;
			}
			set
			{
				if (summary3 != value)
				{
					summary3 = EncodeBreak(value);
					SetDataValue(CatalogKeys.Description3, summary3);
				}
			}
		}
		/// <summary>
		/// Gets/sets the fourth description. 50 characters.
		/// "\ r \ n" is converted into "<BR>" before it is output, and it is returned by changing into "\ r \ n" at the time of the input.
		/// </summary>
		[XmlIgnore]
		public string Summary4
		{
			get
			{
				string source = GetDataValue(CatalogKeys.Description4);
				summary4 = DecodeBreak(source);
				return summary4;
			}
			set
			{
				if (summary4 != value)
				{
					summary4 = EncodeBreak(value);
					SetDataValue(CatalogKeys.Description4, summary4);
				}
			}
		}
		/// <summary>
		/// Gets/sets the fifth description. 50 characters.
		/// "\ r \ n" is converted into <BR> before it is output, and it is returned by changing into "\ r \ n" at the time of the input.
		/// </summary>
		[XmlIgnore]
		public string Summary5
		{
			get
			{
				string source = GetDataValue(CatalogKeys.Description5);
				summary5 = DecodeBreak(source);
				return summary5;
			}
			set
			{
				if (summary5 != value)
				{
					summary5 = EncodeBreak(value);
					SetDataValue(CatalogKeys.Description5, summary5);
				}
			}
		}

		/// <summary>
		/// Gets/sets the user authentication source.
		/// </summary>
		[XmlIgnore]
		public string UserAuthSource
		{
			get
			{
				return GetDataValue(CatalogKeys.UserAuthSource);
			}
			set
			{
				// Unlike the other text properties, these setters write and raise DataChanged
				// unconditionally.
				SetDataValue(CatalogKeys.UserAuthSource, value);
			}
		}
		/// <summary>
		/// Gets/sets the user code.
		/// </summary>
		[XmlIgnore]
		public string UserCode
		{
			get
			{
				return GetDataValue(CatalogKeys.UserCode);
			}
			set
			{
				SetDataValue(CatalogKeys.UserCode, value);
			}
		}
		/// <summary>
		/// Gets/sets the company code.
		/// </summary>
		[XmlIgnore]
		public string CompanyCode
		{
			get
			{
				return GetDataValue(CatalogKeys.CompanyCode);
			}
			set
			{
				SetDataValue(CatalogKeys.CompanyCode, value);
			}
		}

		/// <summary>
		/// Get the list of keywords.
		/// </summary>
		/// <param name="list">List of keywords.</param>
		/// <param name="key">Key.</param>
		private void GetKeywords(ref AGArrayList list, CatalogKeys key)
		{
			// The flag must bracket only the Clear; AddRange below must not fire it either, so it
			// relies on AddRange not raising Changed or on the handler rejoining the same items.
			workingGetKeywords = true;
			list.Clear();
			workingGetKeywords = false;

			// Empty entries are dropped, so "a$$b" reads back as two keywords and a keyword
			// containing "$" is split in two.
			string[] items = GetDataValue(key).Split(new char[] { '$' }, StringSplitOptions.RemoveEmptyEntries);
			if (items.Length != 0)
			{
				list.AddRange(items);
			}
		}

		/// <summary>
		/// Set the list of keywords.
		/// </summary>
		/// <param name="list">List of keywords.</param>
		/// <param name="key">Key.</param>
		private void SetKeyowrds(AGArrayList list, CatalogKeys key)
		{
			if (list == null)
			{
				SetDataValue(key, string.Empty);
				return;
			}

			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			for (int i = 0; i < list.Count; i++)
			{
				// Joins with "$" and no trailing separator; ["red", "blue"] becomes "red$blue",
				// and an empty list stores an empty string.
				if (i > 0)
				{
					stringBuilder.Append('$');
				}
				stringBuilder.Append(list[i]);
			}
			SetDataValue(key, stringBuilder.ToString());
		}

		/// <summary>
		/// Gets/sets the first keyword.
		/// </summary>
		[XmlIgnore]
		public AGArrayList Keywords1
		{
			get
			{
				// The same list instance is refilled in place, so references held by callers see
				// the current stored keywords.
				GetKeywords(ref keywords1, CatalogKeys.Keywords1);
				return keywords1;
			}
			set
			{
				// The new list takes over the Changed subscription, so later edits to an assigned
				// list are written back; null is replaced by an empty list.
				if (keywords1 != value)
				{
					keywords1.Changed -= new EventHandler(keywords1_Changed);
					keywords1 = value ?? new AGArrayList();
					keywords1.Changed += new EventHandler(keywords1_Changed);
				}
				// Always writes, even for the same list, so reassigning the list forces a save of
				// its current contents.
				SetKeyowrds(keywords1, CatalogKeys.Keywords1);
			}
		}
		/// <summary>
		/// Gets/sets the second keyword.
		/// </summary>
		[XmlIgnore]
		public AGArrayList Keywords2
		{
			get
			{
				GetKeywords(ref keywords2, CatalogKeys.Keywords2);
				return keywords2;
			}
			set
			{
				if (keywords2 != value)
				{
					keywords2.Changed -= new EventHandler(keywords2_Changed);
					keywords2 = value ?? new AGArrayList();
					keywords2.Changed += new EventHandler(keywords2_Changed);
				}
				SetKeyowrds(keywords2, CatalogKeys.Keywords2);
			}
		}

		/// <summary>
		/// Format of the date and time.
		/// </summary>
		private const string DateTimeFormat = "yyyy/MM/dd HH:mm:ss";
		/// <summary>
		/// Format of the date and time for ICON.
		/// </summary>
		private const string DateTimeFormatICON = "yyyyMMddHHmmss";

		/// <summary>
		/// Combine the value of ICON, date and time.
		/// </summary>
		/// <param name="icon">ICON.</param>
		/// <param name="start">Start date and time.</param>
		/// <param name="end">End date and time.</param>
		/// <returns>Combined character string</returns>
		private string CombineIconValue(string icon, System.DateTime start, System.DateTime end)
		{
			// Stored as icon name followed by two 14-digit stamps; "abc" shown from 2024-01-02
			// 10:00:00 to 2024-03-04 00:00:00 becomes "abc2024010210000020240304000000".
			return string.Format("{0}{1}{2}", icon, start.ToString(DateTimeFormatICON), end.ToString(DateTimeFormatICON));
		}
		/// <summary>
		/// Divide the data strings of ICON.
		/// </summary>
		/// <param name="value">Data character string (ICON + display start date & time + display end date & time).</param>
		/// <param name="icon">ICON is referred to here.</param>
		/// <param name="start">The display start date & time is referred to here.</param>
		/// <param name="end">The display end date & time is referred to here.</param>
		private void DevideIconValue(string value, ref string icon, ref DateTime start, ref DateTime end)
		{
			//The character length is short - end.
			if (value.Length < 28)
			{
				// Anything shorter than the two 14-character stamps is treated as no icon, shown
				// from today with no end.
				icon = string.Empty;
				start = System.DateTime.Today;
				end = MaxDateTime;
				return;
			}

			//ICON part. Calculate the number of characters from the date and time part.
			int dateLength = value.Length - 28;
			// The icon name is whatever precedes the last 28 characters, so it may be of any
			// length, including empty.
			icon = value.Substring(0, dateLength);

			//Display start date & time.
			if (!DateTime.TryParseExact(value.Substring(dateLength, 14), DateTimeFormatICON, System.Globalization.DateTimeFormatInfo.CurrentInfo, System.Globalization.DateTimeStyles.None, out start))
			{
				// An unparseable stamp falls back separately for each end: start to today, end to
				// the far-future limit.
				start = System.DateTime.Today;
			}

			//Display end date & time.
			if (!DateTime.TryParseExact(value.Substring(dateLength + 14, 14), DateTimeFormatICON, System.Globalization.DateTimeFormatInfo.CurrentInfo, System.Globalization.DateTimeStyles.None, out end))
			{
				end = MaxDateTime;
			}
		}

		/// <summary>
		/// Gets/sets the first Installment ICON. 20 or 30 characters.
		/// The file name is saved without a file name extension in order to reduce the size of the information file.
		/// Get it by adding a file name extension at the time of the output.
		/// </summary>
		[XmlIgnore]
		public string Icon1
		{
			get
			{
				string value = GetDataValue(CatalogKeys.Icon1);
				// Parsing fills all three fields at once so the setters below always recombine the
				// current name and both times.
				DevideIconValue(value, ref icon1, ref icon1DisplayStartTime, ref icon1DisplayEndTime);
				return icon1;
			}
			set
			{
				if (icon1 != value)
				{
					icon1 = value;
					// Before any get, the two time fields hold their constructor defaults, so an
					// icon set first is shown from today with no end.
					SetDataValue(CatalogKeys.Icon1, CombineIconValue(icon1, icon1DisplayStartTime, icon1DisplayEndTime));
				}
			}
		}

		/// <summary>
		/// Gets/sets the display start date & time of Installment ICON.
		/// </summary>
		[XmlIgnore]
		public System.DateTime Icon1DisplayStartTime
		{
			get
			{
				string value = GetDataValue(CatalogKeys.Icon1);
				DevideIconValue(value, ref icon1, ref icon1DisplayStartTime, ref icon1DisplayEndTime);
				return icon1DisplayStartTime;
			}
			set
			{
				if (icon1DisplayStartTime != value)
				{
					icon1DisplayStartTime = value;
					SetDataValue(CatalogKeys.Icon1, CombineIconValue(icon1, icon1DisplayStartTime, icon1DisplayEndTime));
				}
			}
		}
		/// <summary>
		/// Gets/sets the display end date & time of Installment ICON.
		/// </summary>
		[XmlIgnore]
		public System.DateTime Icon1DisplayEndTime
		{
			get
			{
				string value = GetDataValue(CatalogKeys.Icon1);
				DevideIconValue(value, ref icon1, ref icon1DisplayStartTime, ref icon1DisplayEndTime);
				return icon1DisplayEndTime;
			}
			set
			{
				if (icon1DisplayEndTime != value)
				{
					icon1DisplayEndTime = value;
					SetDataValue(CatalogKeys.Icon1, CombineIconValue(icon1, icon1DisplayStartTime, icon1DisplayEndTime));
				}
			}
		}

		/// <summary>
		/// Gets/sets the second association ICON. 20 or 30 characters.
		/// The file name is saved without a file name extension in order to reduce the size of the information file.
		/// Get it by adding a file name extension at the time of the output.
		/// </summary>
		[XmlIgnore]
		public string Icon2
		{
			get
			{
				string value = GetDataValue(CatalogKeys.Icon2);
				DevideIconValue(value, ref icon2, ref icon2DisplayStartTime, ref icon2DisplayEndTime);
				return icon2;
			}
			set
			{
				if (icon2 != value)
				{
					icon2 = value;
					SetDataValue(CatalogKeys.Icon2, CombineIconValue(icon2, icon2DisplayStartTime, icon2DisplayEndTime));
				}
			}
		}
		/// <summary>
		/// Gets/sets the display start date & time of association ICON.
		/// </summary>
		[XmlIgnore]
		public System.DateTime Icon2DisplayStartTime
		{
			get
			{
				string value = GetDataValue(CatalogKeys.Icon2);
				DevideIconValue(value, ref icon2, ref icon2DisplayStartTime, ref icon2DisplayEndTime);
				return icon2DisplayStartTime;
			}
			set
			{
				if (icon2DisplayStartTime != value)
				{
					icon2DisplayStartTime = value;
					SetDataValue(CatalogKeys.Icon2, CombineIconValue(icon2, icon2DisplayStartTime, icon2DisplayEndTime));
				}
			}
		}
		/// <summary>
		/// Gets/sets the display end date & time of association ICON.
		/// </summary>
		[XmlIgnore]
		public System.DateTime Icon2DisplayEndTime
		{
			get
			{
				string value = GetDataValue(CatalogKeys.Icon2);
				DevideIconValue(value, ref icon2, ref icon2DisplayStartTime, ref icon2DisplayEndTime);
				return icon2DisplayEndTime;
			}
			set
			{
				if (icon2DisplayEndTime != value)
				{
					icon2DisplayEndTime = value;
					SetDataValue(CatalogKeys.Icon2, CombineIconValue(icon2, icon2DisplayStartTime, icon2DisplayEndTime));
				}
			}
		}

		/// <summary>
		/// Gets/sets the third campaign ICON. 20 or 30 characters.
		/// The file name is saved without a file name extension in order to reduce the size of the information file.
		/// Get it by adding a file name extension at the time of the output.
		/// </summary>
		[XmlIgnore]
		public string Icon3
		{
			get
			{
				string value = GetDataValue(CatalogKeys.Icon3);
				DevideIconValue(value, ref icon3, ref icon3DisplayStartTime, ref icon3DisplayEndTime);
				return icon3;
			}
			set
			{
				if (icon3 != value)
				{
					icon3 = value;
					SetDataValue(CatalogKeys.Icon3, CombineIconValue(icon3, icon3DisplayStartTime, icon3DisplayEndTime));
				}
			}
		}
		/// <summary>
		/// Gets/sets the display start date & time of campaign ICON.
		/// </summary>
		[XmlIgnore]
		public System.DateTime Icon3DisplayStartTime
		{
			get
			{
				string value = GetDataValue(CatalogKeys.Icon3);
				DevideIconValue(value, ref icon3, ref icon3DisplayStartTime, ref icon3DisplayEndTime);
				return icon3DisplayStartTime;
			}
			set
			{
				if (icon3DisplayStartTime != value)
				{
					icon3DisplayStartTime = value;
					SetDataValue(CatalogKeys.Icon3, CombineIconValue(icon3, icon3DisplayStartTime, icon3DisplayEndTime));
				}
			}
		}
		/// <summary>
		/// Gets/sets the display end date & time of campaign ICON.
		/// </summary>
		[XmlIgnore]
		public System.DateTime Icon3DisplayEndTime
		{
			get
			{
				string value = GetDataValue(CatalogKeys.Icon3);
				DevideIconValue(value, ref icon3, ref icon3DisplayStartTime, ref icon3DisplayEndTime);
				return icon3DisplayEndTime;
			}
			set
			{
				if (icon3DisplayEndTime != value)
				{
					icon3DisplayEndTime = value;
					SetDataValue(CatalogKeys.Icon3, CombineIconValue(icon3, icon3DisplayStartTime, icon3DisplayEndTime));
				}
			}
		}

		/// <summary>
		/// Gets/sets the fourth preparation ICON. 20 or 30 characters.
		/// The file name is saved without a file name extension in order to reduce the size of the information file.
		/// Get it by adding a file name extension at the time of the output.
		/// </summary>
		[XmlIgnore]
		public string Icon4
		{
			get
			{
				string value = GetDataValue(CatalogKeys.Icon4);
				DevideIconValue(value, ref icon4, ref icon4DisplayStartTime, ref icon4DisplayEndTime);
				return icon4;
			}
			set
			{
				if (icon4 != value)
				{
					icon4 = value;
					SetDataValue(CatalogKeys.Icon4, CombineIconValue(icon4, icon4DisplayStartTime, icon4DisplayEndTime));
				}
			}
		}
		/// <summary>
		/// Gets/sets the display start date & time of the preparation ICON.
		/// </summary>
		[XmlIgnore]
		public System.DateTime Icon4DisplayStartTime
		{
			get
			{
				string value = GetDataValue(CatalogKeys.Icon4);
				DevideIconValue(value, ref icon4, ref icon4DisplayStartTime, ref icon4DisplayEndTime);
				return icon4DisplayStartTime;
			}
			set
			{
				if (icon4DisplayStartTime != value)
				{
					icon4DisplayStartTime = value;
					SetDataValue(CatalogKeys.Icon4, CombineIconValue(icon4, icon4DisplayStartTime, icon4DisplayEndTime));
				}
			}
		}
		/// <summary>
		/// Gets/sets the display end date & time of the preparation ICON.
		/// </summary>
		[XmlIgnore]
		public System.DateTime Icon4DisplayEndTime
		{
			get
			{
				string value = GetDataValue(CatalogKeys.Icon4);
				DevideIconValue(value, ref icon4, ref icon4DisplayStartTime, ref icon4DisplayEndTime);
				return icon4DisplayEndTime;
			}
			set
			{
				if (icon4DisplayEndTime != value)
				{
					icon4DisplayEndTime = value;
					SetDataValue(CatalogKeys.Icon4, CombineIconValue(icon4, icon4DisplayStartTime, icon4DisplayEndTime));
				}
			}
		}

		/// <summary>
		/// Gets/sets the valid start date & time.
		/// </summary>
		[XmlIgnore]
		public System.DateTime ValidStartTime
		{
			get
			{
				// TryParseExact writes MinValue to the field on failure; setting through the
				// property then stores today and keeps later reads consistent.
				if (!DateTime.TryParseExact(GetDataValue(CatalogKeys.ValidDateTimeFrom), DateTimeFormat, System.Globalization.DateTimeFormatInfo.CurrentInfo, System.Globalization.DateTimeStyles.None, out validStartTime))
				{
					// Reading a missing or malformed value writes a default back into Datas and
					// raises DataChanged.
					ValidStartTime = System.DateTime.Today;
				}
				return validStartTime;
			}
			set
			{
				if (validStartTime != value)
				{
					validStartTime = value;
					SetDataValue(CatalogKeys.ValidDateTimeFrom, validStartTime.ToString(DateTimeFormat));
				}
			}
		}
		/// <summary>
		/// Gets/sets the valid end date & time.
		/// </summary>
		[XmlIgnore]
		public System.DateTime ValidEndTime
		{
			get
			{
				if (!DateTime.TryParseExact(GetDataValue(CatalogKeys.ValidDateTimeTo), DateTimeFormat, System.Globalization.DateTimeFormatInfo.CurrentInfo, System.Globalization.DateTimeStyles.None, out validEndTime))
				{
					// A missing end is written back as 9998-12-31, the open-ended limit used
					// throughout.
					ValidEndTime = MaxDateTime;
				}
				return validEndTime;
			}
			set
			{
				if (validEndTime != value)
				{
					validEndTime = value;
					SetDataValue(CatalogKeys.ValidDateTimeTo, validEndTime.ToString(DateTimeFormat));
				}
			}
		}
		/// <summary>
		/// Gets/sets the status.
		/// Stored as "1" when this catalog is valid. Otherwise, stored as "0".
		/// </summary>
		[XmlIgnore]
		public bool IsValid
		{
			get
			{
				string value = GetDataValue(CatalogKeys.Status);
				if (string.IsNullOrEmpty(value))
				{
					// A missing status defaults to valid and is written back as "1" on first read.
					IsValid = true;
				}
				else
				{
					// Any stored value other than exactly "1" reads as invalid.
					isValid = string.Compare(value, "1") == 0;
				}
				return isValid;
			}
			set
			{
				string stored = GetDataValue(CatalogKeys.Status);
				if (string.IsNullOrEmpty(stored) || string.Compare(stored, value ? "1" : "0") != 0)
				{
					isValid = value;
					if (isValid)
					{
						SetDataValue(CatalogKeys.Status, "1");
					}
					else
					{
						SetDataValue(CatalogKeys.Status, "0");
					}
				}
			}
		}

		/// <summary>
		/// Whether the keywords are being obtained.
		/// </summary>
		private bool workingGetKeywords = false;
		/// <summary>
		/// List of the first keywords.
		/// </summary>
		private AGArrayList keywords1;
		/// <summary>
		/// List of the second keywords.
		/// </summary>
		private AGArrayList keywords2;

		/// <summary>
		/// Display start date & time of Installment ICON.
		/// </summary>
		private System.DateTime icon1DisplayStartTime;
		/// <summary>
		/// Display end date & time of Installment ICON.
		/// </summary>
		private System.DateTime icon1DisplayEndTime;

		/// <summary>
		/// Display start date & time of association ICON.
		/// </summary>
		private System.DateTime icon2DisplayStartTime;
		/// <summary>
		/// Display end date & time of the association ICON.
		/// </summary>
		private System.DateTime icon2DisplayEndTime;

		/// <summary>
		/// Display start date & time of the campaign ICON.
		/// </summary>
		private System.DateTime icon3DisplayStartTime;
		/// <summary>
		/// Display end date & time of the campaign ICON.
		/// </summary>
		private System.DateTime icon3DisplayEndTime;

		/// <summary>
		/// Display start date & time of preparation ICON.
		/// </summary>
		private System.DateTime icon4DisplayStartTime;
		/// <summary>
		/// Display end date & time of the preparation ICON.
		/// </summary>
		private System.DateTime icon4DisplayEndTime;

		/// <summary>
		/// valid start date and time.
		/// </summary>
		private System.DateTime validStartTime;
		/// <summary>
		/// valid end date and time.
		/// </summary>
		private System.DateTime validEndTime;
		/// <summary>
		/// Whether this catalog is valid or not.
		/// </summary>
		private bool isValid;
	}

	/// <summary>
	/// The information about the data.
	/// </summary>
	public class CatalogData
	{
		/// <summary>
		/// Key.
		/// </summary>
		[XmlAttribute("key")]
		public String Key { get; set; }
		/// <summary>
		/// Value.
		/// </summary>
		[XmlText]
		public String Value { get; set; }
	}
}
