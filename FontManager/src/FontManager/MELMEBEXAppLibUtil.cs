/*
 * Keeps the user's font list in memory between reading and writing its settings file. Load fills
 * the shared user data object, AddToFontList appends a family name to it, and Save writes it back
 * as XML. The calls must come in that order, because both later methods do nothing while the data
 * is still null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.MELMEBEXApp;
using System.IO;
using System.Xml.Serialization;

namespace FontManager
{
    public class MELMEBEXAppLibUtil
    {
        #region Fields

        private MELMEBEXAppUserData appData;

        #endregion

        #region Methods

        public void Load()
        {
            try
            {
                appData = MELMEBEXAppFile.UserFileLoad();
                if (appData == null)
                {
                    appData = new MELMEBEXAppUserData();
                }
            }
            catch (Exception ex)
            {
                // If reading throws, appData keeps its earlier value, which is null on a new
                // instance, so later AddToFontList and Save calls return early and the file is
                // left unchanged.
                MessageBox.Show(string.Format("ユーザー種別設定ファイルの読み込みに失敗しました。\r\n{0}", ex.StackTrace));
            }
        }

        public void AddToFontList(string fontFamilyName)
        {
            if (appData == null)
            {
                return;
            }

            bool isExistItem = false;
            if (appData.Fonts == null)
            {
                appData.Fonts = new List<Font>();
            }
            else
            {
                foreach (Font font in appData.Fonts)
                {
                    // The match on Value is exact and case-sensitive, so adding "Arial" twice
                    // keeps one entry, while "arial" would add a second one.
                    if (string.Compare(font.Value, fontFamilyName) == 0)
                    {
                        isExistItem = true;
                        break;
                    }
                }
            }

            if (!isExistItem)
            {
                appData.Fonts.Add(new Font()
                {
                    ID = fontFamilyName,
                    Value = fontFamilyName,
                });
            }
        }

        public void Save()
        {
            if (appData == null)
            {
                return;
            }

            try
            {
                // FileMode.Create truncates any existing file, so the whole list is rewritten each
                // time.
                using (FileStream fs = new FileStream(MELMEBEXAppFile.GetUserFilePath(), FileMode.Create, FileAccess.Write))
                {
                    XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                    ns.Add(string.Empty, string.Empty);
                    XmlSerializer serializer = new XmlSerializer(typeof(MELMEBEXAppUserData));
                    serializer.Serialize(fs, appData, ns);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("ユーザー種別設定ファイルの書き込みに失敗しました。\r\n{0}", ex.StackTrace));
            }
        }

        #endregion
    }
}
