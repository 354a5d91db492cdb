namespace SELSATO.MELMEBEX.ZALRITIX.IO.Common
{
    /// <summary>
    /// These member names are returned by GetName, so renaming one changes the name produced.
    /// </summary>
    public enum InfoClassID
    {
        TemplateInfo,
        PreviewInfo,
        MechanicalInfo,
        FlashInfo,
        WebInfo,
        ThumbInfo,

        // Other names used by the editors; each shares its member's value, so GetName gives the
        // same class ID: the design's basic information (width, height, plate type) is
        // TemplateInfo, the sample-text pattern is thumbnail information.
        DesignInfo = TemplateInfo,
        TemplateBasic = TemplateInfo,
        SampleText = ThumbInfo,
    }

    public static class InfoClassIDExtension
    {
        /// <summary>
        /// Each case returns the member name exactly, so the result equals e.ToString() for all
        /// listed values.
        /// </summary>
        public static string GetName(this InfoClassID e)
        {
            switch (e)
            {
                case InfoClassID.TemplateInfo:
                    return "TemplateInfo";
                case InfoClassID.PreviewInfo:
                    return "PreviewInfo";
                case InfoClassID.MechanicalInfo:
                    return "MechanicalInfo";
                case InfoClassID.FlashInfo:
                    return "FlashInfo";
                case InfoClassID.WebInfo:
                    return "WebInfo";
                case InfoClassID.ThumbInfo:
                    return "ThumbInfo";
                // Unlisted values, such as casts of out-of-range integers, fall through to
                // ToString, giving the number as text.
                default:
                    return e.ToString();
            }
        }
    }

}
