/*
 * Defines the XML shape of the form validation file: a "validations" root holding "validation"
 * elements, each carrying id, caption and checkvalue attributes plus repeated "var" child elements
 * mapped to ValidationArgument.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.InputFormValidation
{
    public class Validation
    {
        [XmlAttribute("id")]
        public string ID { get; set; }

        [XmlAttribute("caption")]
        public string Caption { get; set; }

        /// <summary>
        /// The "checkvalue" attribute is read as an XML boolean into CanEditValue.
        /// </summary>
        [XmlAttribute("checkvalue")]
        public bool CanEditValue { get; set; }

        List<ValidationArgument> arguments;

        [XmlElement("var")]
        public List<ValidationArgument> Arguments
        {
            // Creates an empty list on first access, so this getter never returns null, even when
            // no "var" elements were present.
            get
            {
                if (arguments == null)
                {
                    arguments = new List<ValidationArgument>();
                }

                return arguments;
            }

            set
            {
                if (arguments != value)
                {
                    arguments = value;
                }
            }
        }

        /// <summary>
        /// Not read from or written to XML, so a freshly loaded Validation has Enabled false.
        /// </summary>
        [XmlIgnore]
        public bool Enabled { get; set; }
    }

    [XmlRoot("validations")]
    public class InputFormValidationData
    {
        [XmlElement("validation")]
        public List<Validation> Validations { get; set; }
    }
}
