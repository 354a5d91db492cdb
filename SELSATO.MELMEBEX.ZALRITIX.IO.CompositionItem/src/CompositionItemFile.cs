/*
 * Loads the composition item definitions from comp_item.xml in the folder given by
 * FileUtility.GetAutoCompFolderPath.
 */
using SELSATO.MELMEBEX.ZALRITIX.Util;
using System.IO;
using System.Xml.Serialization;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.CompositionItem
{
    public class CompositionItemFile
    {
        private const string FileName = "comp_item.xml";

        protected static string GetFilePath()
        {
            return Path.Combine(FileUtility.GetAutoCompFolderPath(), FileName);
        }

        /// <summary>
        /// Returns null when the file does not exist. The file is opened read-only and closed after
        /// reading, and malformed XML makes Deserialize throw to the caller.
        /// </summary>
        public static CompositionItemData Load()
        {
            CompositionItemData r = null;
            var filename = GetFilePath();

            if (File.Exists(filename))
            {
                using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    var xmlSerializer = new XmlSerializer(typeof(CompositionItemData));
                    r = (CompositionItemData)xmlSerializer.Deserialize(fs);
                }
            }

            return r;
        }
    }
}
