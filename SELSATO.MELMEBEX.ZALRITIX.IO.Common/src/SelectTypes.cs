using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.Common
{
    /// <summary>
    /// The XmlEnum strings are the XML values; "varlist" is lowercase while the member is VarList.
    /// </summary>
    public enum SelectTypes
    {
        [XmlEnum("direct")]
        Direct,
        [XmlEnum("form")]
        Form,
        [XmlEnum("design")]
        Design,
        [XmlEnum("varlist")]
        VarList,

        // The direct setter under the name TemplateItem uses; kept out of XML.
        [XmlIgnore]
        SelectAndInput = Direct,
    }
}
