/*
 * Declares a two-value mode choice: Add or Edit.
 */
namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition {
	public enum FormMode {
		/// <summary>
		/// Add is zero, so an unset FormMode defaults to Add.
		/// </summary>
		Add,
		Edit,
	}
}
