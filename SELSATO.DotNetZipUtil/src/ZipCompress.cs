/*
 * Builds zip archives with DotNetZip from files and folders on disk, storing entry names as
 * Shift_JIS at the best compression level. Both Compress overloads follow the same flow. They
 * return silently when the input is null or empty or the output name is empty, add each path that
 * exists as a file or directory, and save. When exclusion attributes are given, they remove
 * matching entries and save again to the same path. The second overload also takes ArchiveFile
 * items to choose where each source lands inside the archive.
 */
using Ionic.Zip;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;

namespace SELSATO.DotNetZipUtil
{
    /// <summary>
    /// ZipFileを作成するクラス
    /// </summary>
    public static class ZipCompress
    {
        /// <summary>
        /// 指定したファイルやフォルダをZipファイルにします。
        /// </summary>
        /// <param name="paths">対象のパス。ファイルかフォルダのフルパスを入れる。</param>
        /// <param name="zipFileName">生成後のzipファイル名(フルパス)</param>
        /// <param name="excludeAttrib">除外したいファイルの属性(複数指定する場合はOR)</param>
        public static void Compress(StringCollection paths, string zipFileName, FileAttributes excludeAttrib)
        {
            if (paths == null)
            {
                return;
            }

            if (paths.Count == 0)
            {
                return;
            }

            if (string.IsNullOrEmpty(zipFileName))
            {
                return;
            }

            // Entry names are encoded with the Shift_JIS code page instead of the library default,
            // so Japanese file names are stored in that encoding.
            using (ZipFile zip = new ZipFile(Encoding.GetEncoding("shift_jis")))
            {
                zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression; //最高圧縮率

                // 圧縮したいファイルを指定
                foreach (string path in paths)
                {
                    if (File.Exists(path))
                    {
                        // An empty archive directory puts every file at the root and drops its
                        // folder structure, e.g. C:\a\b.txt is stored as b.txt.
                        zip.AddFile(path, string.Empty);
                    }
                    else if (Directory.Exists(path))
                    {
                        // Directory contents go under a folder named after the last path segment,
                        // e.g. C:\data\docs becomes docs/...; a path ending in a separator yields
                        // an empty name, so its contents land at the root.
                        zip.AddDirectory(path, Path.GetFileName(path));
                    }
                }

                // The archive is written once unfiltered; when excludeAttrib is nonzero, the
                // second Save below overwrites this file with the filtered version.
                zip.Save(zipFileName);


                // 特定の属性のファイルは含めないで作成する場合(Hidden属性だけ含めないとか)
                if (excludeAttrib != 0)
                {
                    //属性で除外
                    ICollection<string> removeFileNames = new List<string>();
                    foreach (ZipEntry entry in zip.Entries)
                    {
                        // Any shared bit causes removal: with Hidden|System, an entry that is only
                        // Hidden is dropped.
                        if ((entry.Attributes & excludeAttrib) != 0)
                        {
                            removeFileNames.Add(entry.FileName);
                        }
                    }

                    //除外したファイルを削除
                    zip.RemoveEntries(removeFileNames);

                    //再度保存し直す
                    zip.Save(zipFileName);
                }
            }
        }

        /// <summary>
        /// Pairs a source path with its location inside the archive; InArchivePath is empty unless
        /// a caller changes it, which places items at the archive root.
        /// </summary>
        public class ArchiveFile
        {
            /// <summary>
            /// アーカイブするファイルまたはディレクトリのパス
            /// </summary>
            public string Filepath;
            /// <summary>
            /// zipファイル内のディレクトリまたはファイルの名前
            /// </summary>
            public string InArchivePath = string.Empty;

            public ArchiveFile()
            {
                this.InArchivePath = string.Empty;
            }
        }

        /// <summary>
        /// 指定したファイルやフォルダをZipファイルにします。
        /// </summary>
        /// <param name="paths">対象のパス。ファイルかフォルダのフルパスを入れる。</param>
        /// <param name="zipFileName">生成後のzipファイル名(フルパス)</param>
        /// <param name="excludeAttrib">除外したいファイルの属性(複数指定する場合はOR)</param>
        public static void Compress(IEnumerable<object> paths, string zipFileName, FileAttributes excludeAttrib)
        {
            if (paths == null)
            {
                return;
            }

            // Count() walks the whole sequence, and the loop below enumerates it a second time.
            if (paths.Count() == 0)
            {
                return;
            }

            if (string.IsNullOrEmpty(zipFileName))
            {
                return;
            }

            using (ZipFile zip = new ZipFile(Encoding.GetEncoding("shift_jis")))
            {
                zip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestCompression; //最高圧縮率

                // 圧縮したいファイルを指定
                foreach (object f in paths)
                {
                    ArchiveFile file = f as ArchiveFile;
                    if (file == null)
                    {
                        // Any item that is not an ArchiveFile is treated as a path through
                        // ToString, so plain strings behave like the first overload for files.
                        file = new ArchiveFile() { Filepath = f.ToString() };
                    }

                    if (File.Exists(file.Filepath))
                    {
                        zip.AddFile(file.Filepath, file.InArchivePath);
                    }
                    else if (Directory.Exists(file.Filepath))
                    {
                        // Because InArchivePath defaults to empty rather than null, the
                        // folder-name fallback applies only when a caller sets it to null;
                        // otherwise directory contents go to the root, unlike the first overload.
                        zip.AddDirectory(file.Filepath, file.InArchivePath ?? Path.GetFileName(file.Filepath));
                    }
                }

                zip.Save(zipFileName);


                // 特定の属性のファイルは含めないで作成する場合(Hidden属性だけ含めないとか)
                if (excludeAttrib != 0)
                {
                    //属性で除外
                    ICollection<string> removeFileNames = new List<string>();
                    // This filtering matches the first overload: entries whose attributes share
                    // any bit with excludeAttrib are collected, removed, and the file is saved
                    // again.
                    foreach (ZipEntry entry in zip.Entries)
                    {
                        if ((entry.Attributes & excludeAttrib) != 0)
                        {
                            removeFileNames.Add(entry.FileName);
                        }
                    }

                    //除外したファイルを削除
                    zip.RemoveEntries(removeFileNames);

                    //再度保存し直す
                    zip.Save(zipFileName);
                }
            }
        }
    }
}
