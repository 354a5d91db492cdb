/*
 * Maps each CatalogKeys member to the fixed key string that CatalogInfo stores in CatalogData.Key
 * and searches for when reading or writing a value. Renaming one would orphan items saved under
 * the old name. CatalogInfoFile.Save also uses the literals "ICON1" to "ICON4" when removing empty
 * icon items, so those must stay in step with these names.
 */
namespace SELSATO.MELMEBEX.ZALRITIX.IO.CatalogInfo
{
	/// <summary>
	/// Enumeration Extension method.
	/// </summary>
	public static class CatalogKeysExtension
	{
		/// <summary>
		/// Get a key name of CatalogKeys.
		/// </summary>
		/// <param name="e">Enumeration.</param>
		/// <returns>Key name.</returns>
		public static string GetKeyName(this CatalogKeys e)
		{
			switch (e)
			{
				case CatalogKeys.ValidDateTimeFrom:
					return "VALIDDTFROM";
				case CatalogKeys.ValidDateTimeTo:
					return "VALIDDTTO";
				case CatalogKeys.DesignName:
					return "DESIGNNM";
				case CatalogKeys.DesignTemplateID:
					return "DESIGNTEMPLATEID";
				case CatalogKeys.Description1:
					return "DESCRIPTION1";
				case CatalogKeys.Description2:
					return "DESCRIPTION2";
				case CatalogKeys.Description3:
					return "DESCRIPTION3";
				case CatalogKeys.Description4:
					return "DESCRIPTION4";
				case CatalogKeys.Description5:
					return "DESCRIPTION5";
				case CatalogKeys.UserAuthSource:
					return "USERAUTHSRC";
				case CatalogKeys.UserCode:
					return "USERCD";
				case CatalogKeys.CompanyCode:
					return "COMPANYCD";
				// Keywords1 has no digit in its name, unlike Keywords2.
				case CatalogKeys.Keywords1:
					return "KEYWORDS";
				case CatalogKeys.Keywords2:
					return "KEYWORDS2";
				case CatalogKeys.Icon1:
					return "ICON1";
				case CatalogKeys.Icon2:
					return "ICON2";
				case CatalogKeys.Icon3:
					return "ICON3";
				case CatalogKeys.Icon4:
					return "ICON4";
				case CatalogKeys.Status:
					return "STATE";
				// Any value outside the listed members gets an empty name, so all such keys share
				// one data item.
				default:
					return string.Empty;
			}
		}
	}
}
