/*
 * Packages a given file together with an XML string into a temporary zip whose path ZipFile
 * exposes. The XML is first written to a temporary comp.xml. All work happens in the constructor,
 * so the zip exists once the object is built. Dispose deletes the zip and the temporary folder,
 * and logs any deletion failure instead of throwing.
 */
using SELSATO.DotNetZipUtil;
using SELSATO.MELMEBEX.ZALRITIX.Log;
using System;
using System.IO;

namespace SELSATO.MELMEBEX.ZALRITIX.Thumbnail
{
    public class ThumbDataZipper : IDisposable
    {
        private readonly String TmpZipfile;
        private readonly String TmpDir;
        private readonly String TmpNaireXmlfile;

        public ThumbDataZipper(String TargetPath, String naireXmlString)
        {
            TmpDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(TmpDir);

            TmpNaireXmlfile = Path.Combine(TmpDir, "comp.xml");
            // GetTempFileName creates an empty file at this path before compression runs.
            TmpZipfile = Path.GetTempFileName();

            StreamWriter outFile = new StreamWriter(TmpNaireXmlfile);
            outFile.Write(naireXmlString);
            outFile.Close();

            ZipCompress.Compress(new[] {
                new ZipCompress.ArchiveFile { Filepath=TargetPath },
                new ZipCompress.ArchiveFile { Filepath=TmpNaireXmlfile }
            }, TmpZipfile, FileAttributes.Hidden);
        }

        public void Dispose()
        {
            if (TmpZipfile != null)
            {
                try
                {
                    File.Delete(TmpZipfile);
                }
                catch (Exception e)
                {
                    JLogger.Logging(JLogger.LogLevel.Error, "一時デザインZipファイル削除失敗 " + TmpZipfile + " " + e.Message);
                }
            }
            if (TmpDir != null && Directory.Exists(TmpDir))
            {
                try
                {
                    // A recursive delete removes comp.xml along with the folder.
                    Directory.Delete(TmpDir, true);
                }
                catch (Exception e)
                {
                    JLogger.Logging(JLogger.LogLevel.Error, "一時ディレクトリ削除失敗 " + TmpDir + " " + e.Message);
                }
            }
        }

        public String ZipFile { get { return TmpZipfile; } }
    }
}
