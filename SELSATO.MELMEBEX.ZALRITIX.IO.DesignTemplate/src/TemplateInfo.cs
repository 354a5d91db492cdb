/*
 * Defines four constant rule-name strings, for background, material, guide and template images, in
 * one static class.
 */
namespace SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate
{
	public static class TemplateInfo
	{
		public const string BackRuleName = "BackImage";
		public const string MaterialRuleName = "MaterialImage";
		public const string GuideRuleName = "GuideImage";
		public const string TemplateImageRuleName = "Image";
	}
}
