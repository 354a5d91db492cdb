/*
 * Locates form-validation.xml in the folder given by FileUtility.GetAutoCompFolderPath and
 * deserializes it with XmlSerializer into InputFormValidationData.
 */
using System.IO;
using System.Xml.Serialization;
using SELSATO.MELMEBEX.ZALRITIX.Util;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.InputFormValidation
{
    public class InputFormValidationFile
    {
        private const string FileName = "form-validation.xml";

        protected static string GetFilePath()
        {
            return Path.Combine(FileUtility.GetAutoCompFolderPath(), FileName);
        }

        public static InputFormValidationData Load()
        {
            InputFormValidationData formValidationData = null;

            string path = GetFilePath();
            // A missing file yields null rather than empty data, so callers must check for null.
            if (File.Exists(path))
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(InputFormValidationData));
                    // Malformed XML makes XmlSerializer throw InvalidOperationException, which
                    // reaches the caller; the using block still closes the stream.
                    formValidationData = (InputFormValidationData)serializer.Deserialize(fs);
                }
            }

            return formValidationData;
        }
    }
}
