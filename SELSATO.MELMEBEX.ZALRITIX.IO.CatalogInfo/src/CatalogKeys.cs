namespace SELSATO.MELMEBEX.ZALRITIX.IO.CatalogInfo
{
	/// <summary>
	/// Key of CatalogInfo.Data
	/// </summary>
	public enum CatalogKeys
	{
		/// <summary>
		/// Valid start date and time.
		/// </summary>
		ValidDateTimeFrom,
		/// <summary>
		/// Valid end date and time.
		/// </summary>
		ValidDateTimeTo,
		/// <summary>
		/// Design name.
		/// </summary>
		DesignName,
		/// <summary>
		/// Design template ID.
		/// </summary>
		DesignTemplateID,
		/// <summary>
		/// First description. 50 characters.
		/// </summary>
		Description1,
		/// <summary>
		/// Second description. 50 characters.
		/// </summary>
		Description2,
		/// <summary>
		/// Third description. 50 characters.
		/// </summary>
		Description3,
		/// <summary>
		/// Fourth description. 50 characters.
		/// </summary>
		Description4,
		/// <summary>
		/// Fifth description. 50 characters.
		/// </summary>
		Description5,
		/// <summary>
		/// User Authorization destination.
		/// </summary>
		UserAuthSource,
		/// <summary>
		/// User code.
		/// </summary>
		UserCode,
		/// <summary>
		/// Company code.
		/// </summary>
		CompanyCode,
		/// <summary>
		/// First character string for a keyword search. 30 characters.
		/// </summary>
		Keywords1,
		/// <summary>
		/// Second character string for a keyword search. 30 characters.
		/// </summary>
		Keywords2,
		/// <summary>
		/// First Installment ICON. 30 characters.
		/// </summary>
		Icon1,
		/// <summary>
		/// Second association ICON. 30 characters.
		/// </summary>
		Icon2,
		/// <summary>
		/// Third campaign ICON. 30 characters.
		/// </summary>
		Icon3,
		/// <summary>
		/// Fourth preparation ICON. 30 characters.
		/// </summary>
		Icon4,
		/// <summary>
		/// Status. "1" when the catalog is valid, otherwise "0".
		/// </summary>
		Status,
	}
}
