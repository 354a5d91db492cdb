using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.CatalogInfo
{
	/// <summary>
	/// Set/obtain catalog information data.
	/// </summary>
	public static class CatalogInfoFile
	{
		/// <summary>
		/// File name of information file.
		/// </summary>
		public const string FileName = "Catalog.xml";

		/// <summary>
		/// Save catalog information.
		/// </summary>
		/// <param name="data">Catalog information.</param>
		/// <param name="saveDir">The directory in which catalog information is saved.</param>
		public static void Save(CatalogInfoData data, string saveDir)
		{
			string path = Path.Combine(saveDir, FileName);

			// Creates the folder, including missing parents, before the file is opened.
			if (!Directory.Exists(saveDir))
			{
				Directory.CreateDirectory(saveDir);
			}

			// Remove the data item of each ICON (installment, association, campaign, preparation) whose character string is empty.
			foreach (var catalog in data.Catalogs)
			{
				// Reading Icon1 parses the stored value; an item too short to hold an icon reads
				// as empty and is removed so it is not written to the file.
				if (String.IsNullOrEmpty(catalog.Icon1))
				{
					// Removal mutates the caller's catalogs, so the item stays gone after saving.
					RemoveInvalidCatalogData(catalog.Datas, "ICON1");
				}
				if (String.IsNullOrEmpty(catalog.Icon2))
				{
					RemoveInvalidCatalogData(catalog.Datas, "ICON2");
				}
				if (String.IsNullOrEmpty(catalog.Icon3))
				{
					RemoveInvalidCatalogData(catalog.Datas, "ICON3");
				}
				if (String.IsNullOrEmpty(catalog.Icon4))
				{
					RemoveInvalidCatalogData(catalog.Datas, "ICON4");
				}
			}
			// FileMode.Create truncates an existing file, so a failure during serialization leaves
			// a partial file.
			using (FileStream fileStream = new FileStream(path, FileMode.Create, FileAccess.Write))
			{
				XmlSerializerNamespaces emptyNamespaces = new XmlSerializerNamespaces();
				// Suppresses the default xsi/xsd namespace declarations on the root element.
				emptyNamespaces.Add(string.Empty, string.Empty);

				// output.
				XmlSerializer serializer = new XmlSerializer(typeof(CatalogInfoData));
				serializer.Serialize(fileStream, data, emptyNamespaces);
			}
		}

		/// <summary>
		/// Remove unnecessary work data at the time of serialization.
		/// </summary>
		/// <param name="datas">Catalog information (work data).</param>
		/// <param name="key">Key.</param>
		private static void RemoveInvalidCatalogData(List<CatalogData> datas, string key)
		{
			// Returning right after Remove avoids continuing to enumerate a changed list, which
			// would throw; only the first item with that key is removed.
			foreach (var item in datas)
			{
				if (item.Key == key)
				{
					datas.Remove(item);
					return;
				}
			}
		}

		/// <summary>
		/// Get the catalog information, which saved in the file.
		/// </summary>
		/// <param name="dirPath">Path to the directory of the information file.</param>
		/// <returns>Information file data.</returns>
		public static CatalogInfoData Load(string dirPath)
		{
			CatalogInfoData cifData = null;

			// Throws when the folder or file is absent; the caller must handle that case.
			using (FileStream fileStream = new FileStream(Path.Combine(dirPath, FileName), FileMode.Open, FileAccess.Read))
			{
				XmlSerializer serializer = new XmlSerializer(typeof(CatalogInfoData));
				cifData = (CatalogInfoData)serializer.Deserialize(fileStream);
			}

			return cifData;
		}
	}
}
