/*
 * Reads and writes design profile XML files and searches the profiles they contain. The XML has a
 * "profiles" root holding "profile" elements (id, app, name attributes), each with "class"
 * elements that hold "item" elements whose type attribute is "direct" or "reference" and whose
 * text is the value. The parameterless Load gathers every matching file in the design profile
 * folder into one DesignProfileData. Profiles that share both AppID and ID across files are merged
 * into one by appending their classes. LoadFromSystem reads a single fixed file from another
 * folder, and Save writes a DesignProfileData back out.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;


namespace SELSATO.MELMEBEX.ZALRITIX.IO.DesignProfile
{
    /// <summary>
    /// デザインプロファイルデータファイルです。
    /// </summary>
    public class DesignProfileFile
    {
        /// <summary>
        /// カタログシステムで共通に使用されるプロファイルデータファイル名
        /// </summary>
        private const string SystemProfileFileName = "design_profile_system.xml";

        /// <summary>
        /// デザインプロファイルファイル名での共通部分です。
        /// ユーザーが独自に作成した場合はこのベースで始まる（する）ファイル名でないと認識されないので
        /// 注意して下さい。
        /// </summary>
        private const string profileFileNameBase = "design_profile_*";

        /// <summary>
        /// システム共通プロファイルファイルの絶対パスを取得します。
        /// </summary>
        /// <returns>システム共通プロファイルファイルの絶対パス。</returns>
        private static string GetSystemFilePath()
        {
            //カタログシステムフォルダにファイルはあるとみなす。
            return Path.Combine(ZALRITIX.Util.FileUtility.GetAutoCompFolderPath(), DesignProfileFile.SystemProfileFileName);
        }

        /// <summary>
        /// カタログシステムで共通に使用するデザイン情報を取得します。
        /// </summary>
        /// <returns>カタログシステム共通デザインプロファイルを示すデーザンプロファイルデータ。</returns>
        public static DesignProfileData LoadFromSystem()
        {
            // Goes through Load(string), so a missing system file gives null rather than an
            // exception.
            return DesignProfileFile.Load(GetSystemFilePath());
        }

        /// <summary>
        /// データファイルをロードします。
        /// </summary>
        /// <param name="filePath">ロードするデータファイルの絶対パス。</param>
        /// <returns>デザインプロファイルデータ。</returns>
        public static DesignProfileData Load(string filePath)
        {
            // Stays null when the file does not exist, so callers must check for null before using
            // the result.
            DesignProfileData d = null;

            if (File.Exists(filePath))
            {
                // Errors from opening or deserializing are not caught here; the parameterless Load
                // catches them per file so it can report which file failed.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer xmls = new XmlSerializer(typeof(DesignProfileData));
                    d = (DesignProfileData)xmls.Deserialize(fs);
                }
            }

            return d;
        }

        /// <summary>
        /// デザインプロファイルのディフォルトフォルダにあるファイルから
        /// 対象となるファイルをアクティブな状態でロード（読み込み）します。
        /// </summary>
        /// <returns>ロードしたデザインプロファイルデータ。</returns>
        /// <exception cref="System.IO.FileNotFoundException">デザインプロファイルとして認識できるファイルが見つからない場合。</exception>
        public static DesignProfileData Load()
        {
            // Only the folder itself is searched, not subfolders; the wildcard pattern matches
            // names that start with "design_profile_".
            string[] designProfileFiles = Directory.GetFiles(
                        Util.FileUtility.GetDesignProfilePath(),
                        DesignProfileFile.profileFileNameBase);

            if (designProfileFiles.Length == 0)
            {
                throw new FileNotFoundException("デザインプロファイルとして認識できるファイルが見つかりません。");
            }

            // Accumulates profiles from every file; profiles merged from later files are changed
            // in place inside this list.
            DesignProfileData loadFile = new DesignProfileData();
            loadFile.Profiles = new List<DesignProfile>();


            foreach (var file in designProfileFiles)
            {
                try
                {
                    DesignProfileData datas = DesignProfileFile.Load(file);

                    // A file that is missing, empty of profiles or has no profile list adds
                    // nothing and is skipped silently.
                    if (datas != null && datas.Profiles != null)
                    {
                        //アプリケーションでロードされているデザインプロファイルに登録済みのデザインプロファイルの場合は
                        //登録済みに配下のクラス情報を追加する。
                        foreach (var ld in loadFile.Profiles)
                        {
                            // The loop runs backwards because matches are removed from
                            // datas.Profiles while iterating, and a forward index would skip the
                            // element that shifts into the removed slot.
                            for (int i = datas.Profiles.Count - 1; 0 <= i; i--)
                            {
                                var d = datas.Profiles[i];

                                // Both AppID and ID must match. For example, if file A holds
                                // profile p of app x with class c1 and file B holds the same p/x
                                // with class c2, the loaded profile p ends with classes c1 and c2.
                                // Two profiles with the same key inside one file are not merged
                                // with each other.
                                if (string.Compare(ld.AppID, d.AppID) == 0 && string.Compare(ld.ID, d.ID) == 0)
                                {
                                    ld.Classes.AddRange(d.Classes);

                                    // Removing the merged profile keeps the AddRange that follows
                                    // from adding it a second time as a separate profile.
                                    datas.Profiles.Remove(d);
                                }
                            }
                        }

                        //登録したデザインプロファイル定義データを格納する。
                        //例外に対しては、どのデータを読んだ時に発見されたのかをユーザーに知らせるために
                        //ここでは何もしない。
                        loadFile.Profiles.AddRange(datas.Profiles);
                    }
                }
                catch (Exception e)
                {
                    // Shows the failing file's path and message, then rethrows, so one bad file
                    // stops the whole load and no partial result is returned.
                    System.Windows.Forms.MessageBox.Show(string.Format("デザインプロファイルにエラーがあります。{0}[{1}]", e.Message, file), "エラー", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                    throw e;
                }
            }

            return loadFile;
        }

        /// <summary>
        /// デザインプロファイルをファイルに保存します。
        /// </summary>
        /// <param name="data">ファイルに保存するデブゼンプロファイルデータ</param>
        /// <param name="filePath">保存先ファイルのフルパス</param>
        public static void Save(DesignProfileData data, string filePath)
        {
            // FileMode.Create replaces any existing file, so the previous contents are lost even
            // if serialization later fails.
            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                //名前空間を付けないようにします。
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Registering an empty prefix for the empty namespace keeps the serializer from
                // writing the default xsi and xsd namespace declarations on the root element.
                ns.Add(string.Empty, string.Empty);

                XmlSerializer xmls = new XmlSerializer(typeof(DesignProfileData));
                //ファイルに保存します
                xmls.Serialize(fs, data, ns);
            }
        }
    }

    /// <summary>
    /// デザインプロファイルの入力値の入信方式を示す値です。
    /// </summary>
    public enum InputTypes
    {
        /// <summary>
        /// 入力値を直接なにかを使って入力して登録します。
        /// </summary>
        [XmlEnum("direct")]
        Direct,
        /// <summary>
        /// 入力値を途なにかと関連づけ（参照、引用など）登録します。
        /// </summary>
        [XmlEnum("reference")]
        Reference,

        // The names the profile editor uses for Reference; kept out of XML.
        [XmlIgnore]
        FromValueList = Reference,
        /// <summary>
        /// Because these aliases share Reference's numeric value, a value set through either alias
        /// is equal to Reference and behaves as Reference everywhere.
        /// </summary>
        [XmlIgnore]
        VARIABLE = Reference,
    }

    /// <summary>
    /// デザインプロファイルのなにに対する情報であるのかを示すクラス情報です。
    /// たとえば、面取りクラス、ネジクラス、面クラスなどがクラス情報になります。
    /// </summary>
    [Serializable()]
    public class InfoClass
    {
        /// <summary>
        /// Read from the "id" attribute of a "class" element.
        /// </summary>
        [XmlAttribute("id")]
        public string ID
        {
            get;
            set;
        }

        /// <summary>
        /// Each "item" element sits directly under "class" with no wrapper element, and each one
        /// becomes one DesignInfo.
        /// </summary>
        [XmlElement("item")]
        public List<DesignInfo> Infos
        {
            get;
            set;
        }

        /// <summary>
        /// 指定したIDを持つデザインプロファイル情報を返します。
        /// </summary>
        /// <param name="desingInfoID">デザインプロファイルデータあIDを示す値</param>
        /// <returns>指定したIDを持つするデーリンプロファイル情報が見つかった場合はその情報データ、それ以外はnull。</returns>
        public DesignInfo GetDesignInfo(string desingInfoID)
        {
            if (this.Infos != null)
            {
                foreach (var i in this.Infos)
                {
                    // Returns the first item whose ID matches, so a later duplicate ID is never
                    // reached; null is returned when Infos is null or nothing matches.
                    if (string.Compare(i.ID, desingInfoID) == 0)
                    {
                        return i;
                    }
                }
            }

            return null;
        }
    }

    /// <summary>
    /// デザインプロファイルのなにに対する情報でありいくつかの情報を保持し、その情報の定義、
    /// 入力のタイプ、値の３つからのなる情報です。
    /// </summary>
    [Serializable()]
    public class DesignInfo
    {
        /// <summary>
        /// デザインプロファイルの中の要素の定義名
        /// </summary>
        [XmlAttribute("id")]
        public string ID
        {
            get;
            set;
        }

        /// <summary>
        /// デザインプロファイルの中の要素値の入力タイプ
        /// </summary>
        [XmlAttribute("type")]
        public InputTypes InputType
        {
            get;
            set;
        }
        
        /// <summary>
        /// デザインプロファイルの中の要素値 ※直接値をElement文字列として持つ場合
        /// </summary>
        [XmlText()]
        public string Value
        {
            get;
            set;
        }

    }

    /// <summary>
    /// デザインプロファイルを表すクラスです。
    /// </summary>
    [Serializable()]
    public class DesignProfile
    {
        /// <summary>
        /// 本プロファイルのID
        /// </summary>
        [XmlAttribute("id")]
        public string ID
        {
            get;
            set;
        }

        /// <summary>
        /// 本プロファイルを使用するアプリケーションのID
        /// ツール名と無関係にデザインプロファイルを連携して使用できるように設定した。
        /// </summary>
        [XmlAttribute("app")]
        public string AppID
        {
            get;
            set;
        }

        /// <summary>
        /// 本プロファイルの名称
        /// </summary>
        [XmlAttribute("name")]
        public string Caption
        {
            get;
            set;
        }

        /// <summary>
        /// 本プロファイルの定義データリスト
        /// </summary>
        [XmlElement("class")]
        public List<InfoClass> Classes
        {
            get;
            set;
        }

        /// <summary>
        /// 指定したクラスIDと指定した情報IDを保持する情報の値を取得します。
        /// </summary>
        /// <param name="classID">デザインプロファイル自身から探すクラスID</param>
        /// <param name="infoID">探すクラスID下より探さすデザイン情報ID</param>
        /// <returns>デザイン情報が見つかった場合の文字列の値。見つからない場合はstring.Emptyを返す。</returns>
        public string GetDesignInfoValueOfTypeString(string classID, string infoID)
        {
            if (Classes != null)
            {
                // Only the first class with a matching ID is searched below, even if a later class
                // with the same ID, for example one appended during a merge, holds the item.
                var cls = from c in Classes
                           where string.Compare(c.ID, classID) == 0
                          select c;

                // The query is lazy, so Count and First each run the filter again over Classes.
                if (cls.Count() > 0)
                {
                    var ii = from i in cls.First().Infos
                             where string.Compare(i.ID, infoID) == 0
                             select i;

                    if (ii.Count() > 0)
                    {
                        return ii.First().Value;
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 指定したクラスIDと指定した情報IDを保持する情報の値を取得します。
        /// </summary>
        /// <param name="classID">デザインプロファイル自身から探すクラスID</param>
        /// <param name="infoID">探すクラスID下より探さすデザイン情報ID</param>
        /// <returns>値が数値型に変換できればその値を返す。できない場合は0。</returns>
        public decimal GetDesignInfoValueOfTypeDecimal(string classID, string infoID)
        {
            string v = GetDesignInfoValueOfTypeString(classID, infoID);

            decimal r = 0m;
            // Parsing uses the invariant culture, so a value like "1.5" reads the same under any
            // culture. Failure, a missing item and a genuine zero all give 0.
            if (decimal.TryParse(v, NumberStyles.Number, CultureInfo.InvariantCulture, out r))
            {
                // With NumberStyles.Number, " 1,234.5 " parses to 1234.5, but "1e3" is rejected
                // because exponents are not allowed, so it yields 0.
                return r;
            }

            return 0m;
        }

        /// <summary>
        /// クラスID(classID)からクラスを返します。
        /// </summary>
        /// <param name="classID">探すクラスID</param>
        /// <returns>指定したクラスIDを持つクラスが見つかった場合はそのクラス、それ以外はnull。</returns>
        public InfoClass GetClass(string classID)
        {
            // Returns the first class with the ID, which is the same class that
            // GetDesignInfoValueOfTypeString searches.
            foreach (var cls in this.Classes)
            {
                if (string.Compare(cls.ID, classID) == 0)
                {
                    return cls;
                }
            }
            return null;
        }

        /// <summary>
        /// 引数に指定したデザインプロファイルのディープコピーを作成します。
        /// </summary>
        /// <param name="source">ディエプコピーしたいデザインプロファイルクラスの参照</param>
        /// <returns>作成結果のデザインプロファイルクラスの値。</returns>
        public static DesignProfile DeepClone(DesignProfile source)
        {
            // A null source gives a null result.
            DesignProfile tagetDesign = null;
            if (source != null)
            {
                tagetDesign = new DesignProfile();
                tagetDesign.ID = source.ID;
                tagetDesign.AppID = source.AppID;
                tagetDesign.Caption = source.Caption;

                if (source.Classes != null)
                {
                    tagetDesign.Classes = new List<InfoClass>();
                    foreach (var cls in source.Classes)
                    {
                        // A null entry in the source stays null in the copy, so the copy keeps the
                        // same count and order of classes.
                        InfoClass copyClass = null;
                        if (cls != null)
                        {
                            copyClass = new InfoClass();
                            copyClass.ID = cls.ID;
                            if (cls.Infos != null)
                            {
                                // Each item becomes a new DesignInfo. The strings can be shared
                                // because they are immutable, so changing a list or an object in
                                // the copy never changes the source.
                                copyClass.Infos = cls.Infos.ConvertAll(i => i == null ? null : new DesignInfo { ID = i.ID, InputType = i.InputType, Value = i.Value });
                            }
                        }
                        tagetDesign.Classes.Add(copyClass);
                    }
                }
            }
            return tagetDesign;
        }
    }

    /// <summary>
    /// デザインプロファイルのプロファイル情報のルートです。
    /// ※直接Versionの情報を記述しようとしているが入力用ライブラリの記述に合わせるためプロファイルの情報だけが記憶できるようにしている。
    /// </summary>
    [XmlRoot("profiles")]
    public class DesignProfileData
    {
        /// <summary>
        /// Each "profile" element directly under the "profiles" root becomes one DesignProfile.
        /// </summary>
        [XmlElement("profile")]
        public List<DesignProfile> Profiles
        {
            get;
            set;
        }

        /// <summary>
        /// デザインプロファイルから指定したIDを持つプロファイル情報を取得する。
        /// </summary>
        /// <param name="profileID">取得するプロファイルID</param>
        /// <returns>指定したIDを所有するデザインプロファイル</returns>
        public DesignProfile GetProfile(string profileID)
        {
            // A null or empty ID, or a missing or empty list, returns null without searching.
            if (!string.IsNullOrEmpty(profileID)
                && Profiles != null
                && Profiles.Count > 0)
            {
                foreach (var profile in Profiles)
                {
                    // Matches on ID alone, unlike the AppID-plus-ID merge in Load, so when two
                    // applications use the same profile ID the first one in the list is returned.
                    if (string.Compare(profile.ID, profileID) == 0)
                    {
                        return profile;
                    }
                }
            }

            return null;
        }
    }
}
