using System.Collections.Generic;
using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.CatalogInfo
{
	/// <summary>
	/// Catalog information container.
	/// </summary>
	[XmlRoot("catalogs")]
	public class CatalogInfoData
	{
		/// <summary>
		/// Catalog information.
		/// </summary>
		private List<CatalogInfo> catalogs = null;

		/// <summary>
		/// Gets/sets the list of catalog information.
		/// </summary>
		[XmlElement("catalog")]
		public List<CatalogInfo> Catalogs
		{
			// The serializer adds catalogs through this getter, so it must never return null.
			get
			{
				if (catalogs == null)
				{
					catalogs = new List<CatalogInfo>();
				}
				return catalogs;
			}
			set
			{
				if (catalogs != value)
				{
					catalogs = value;
				}
			}
		}
	}
}
