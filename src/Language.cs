namespace Learn
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Learn.Properties;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Loads key=value interface text from files in the "language" folder and picks a font for the
    /// system language.
    /// </summary>
    public class Language
    {
        private static string LANGUAGE_CHINESE = "chinese";
        private static string LANGUAGE_JAPANESE = "japanese";
        private static string LANGUAGE_ENGLISH = "english";
        private static string FONT_NAME_JP = "MS UI Gothic";
        private static string FONT_NAME_CN = "宋体";
        private static string FONT_NAME_EN = "MS UI Gothic";
        public static System.Drawing.Font font = new System.Drawing.Font(FONT_NAME_JP, 9F);
        public List<string> langKeyList = new List<string>();
        public List<string> langValueList = new List<string>();


        /// <summary>
        /// Japanese and English share one font; every other language falls back to the Chinese
        /// font.
        /// </summary>
        public void iniFontName()
        {
            string strLan = getDefaultLan();
            if (strLan == LANGUAGE_JAPANESE)
            {
                font = new System.Drawing.Font(FONT_NAME_JP, 9F);
            }
            else if (strLan == LANGUAGE_ENGLISH)
            {
                font = new System.Drawing.Font(FONT_NAME_EN, 9F);
            }
            else
            {
                font = new System.Drawing.Font(FONT_NAME_CN, 9F);
            }
        }

        /// <summary>
        /// Maps codes, names and ANSI code pages to a language file name; anything unknown gives
        /// Chinese. Null or empty comes back unchanged.
        /// </summary>
        public string getLanString(string lang)
        {
            if (string.IsNullOrEmpty(lang))
            {
                return lang;
            }

            lang = lang.ToUpper();
            switch (lang)
            {
                case "CN":
                case "CHN":
                case "CHIN":
                case "CHINA":
                case "CHINESE":
                case "936":
                    lang = LANGUAGE_CHINESE;
                    break;
                case "JP":
                case "JA":
                case "JPN":
                case "JAPAN":
                case "JAPANESE":
                case "932":
                    lang = LANGUAGE_JAPANESE;
                    break;
                case "EN":
                case "ENG":
                case "USA":
                case "ENGLISH":
                case "AMERICA":
                case "AMERICAN":
                case "1252":
                    lang = LANGUAGE_ENGLISH;
                    break;
                default:
                    lang = LANGUAGE_CHINESE;
                    break;
            }
            return lang;
        }

        public List<string> getFileList(string appPath)
        {
            List<string> filelist = new List<string>();
            // appPath must not end with a backslash, or the path gets a doubled separator.
            string languagePah = appPath +
#if MONO_LINUX
                "/language/";
#else
                "\\language\\";
#endif
            if (!Directory.Exists(languagePah))
            {
                // On the first run the folder is made and seeded with the built-in Chinese text.
                Directory.CreateDirectory(languagePah);
                FileStream file = new FileStream(languagePah + "chinese.txt", FileMode.Create);
                StreamWriter write = new StreamWriter(file);
                write.Write(Resources.chinese.ToString());
                write.Close();
                file.Close();
            }
            string[] files = Directory.GetFiles(languagePah);
            foreach (string file in files)
            {
                FileInfo info = new FileInfo(file);
                string name = info.Name;
                // Files with no extension are left out of the list.
                if (name.LastIndexOf(".") != -1)
                {
                    name = name.Substring(0, name.LastIndexOf("."));
                    filelist.Add(name);
                }
            }
            return filelist;
        }

        public string getDefaultLan()
        {
            // The ANSI code page, such as 932 or 936, is matched as a string by getLanString.
            int defaultcodepage = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ANSICodePage;

            return getLanString(defaultcodepage.ToString());
        }

        public void LoadMLanguage(string appPath, string lang)
        {
            string languagePath = appPath +
#if MONO_LINUX
                "/language/";
#else
                "\\language\\";
#endif
            bool fileExists = false;
            if (!string.IsNullOrEmpty(lang))
            {
                if (File.Exists(languagePath + lang + ".txt"))
                {
                    fileExists = true;
                }
            }
            // A missing file for the chosen language is made from the built-in Chinese text, so
            // the read below always finds one; a null or empty lang makes a file named only
            // ".txt".
            if (!fileExists)
            {
                FileStream file = new FileStream(languagePath + lang + ".txt", FileMode.Create);
                //文件存储
                StreamWriter write = new StreamWriter(file);
                write.Write(Resources.chinese.ToString());
                write.Close();
                file.Close();
            }
            string line;
            //声明一个StreamReader,用来读取文件
            StreamReader reader = null;
            int equalsignindex = -1;
            try
            {
                //创建一个reader对象
                reader = new StreamReader(languagePath + lang + ".txt", System.Text.Encoding.UTF8);
                langKeyList.Clear();
                langValueList.Clear();
                //循环读
                while (reader.Peek() >= 0)
                {
                    //逐行读出，按等号拆分为键和值
                    line = reader.ReadLine();
                    // Splits at the first "=" only, so values may contain "="; lines with none are
                    // skipped.
                    equalsignindex = line.IndexOf("=");
                    if (equalsignindex > -1)
                    {
                        langKeyList.Add(line.Substring(0, equalsignindex));
                        langValueList.Add(line.Substring(equalsignindex + 1));
                    }
                }
                //关闭reader
                reader.Close();
            }
            catch
            {
                // On any read error both lists are emptied so keys and values never fall out of
                // step.
                langKeyList.Clear();
                langValueList.Clear();
            }
        }

        public string getMessage(string strKeyName)
        {
            string strValue = null;
            try
            {
                // An unknown key gives -1, so the index throws and the text becomes "????".
                int keyIndex = langKeyList.IndexOf(strKeyName);
                strValue = langValueList[keyIndex];
                // Turns the two-character "\n" written in files into a real line break.
                strValue = strValue.Replace("\\n", "\n");
            }
            catch
            {
                strValue = "????";
            }
            return strValue;
        }

        public void setToolTip(ToolTip toolTip, Control control, string strKeyName)
        {
            string strValue = getMessage(strKeyName);

            if (!string.IsNullOrEmpty(strValue))
            {
                // getMessage has already replaced these, so this does nothing more.
                strValue = strValue.Replace("\\n", "\n");
                toolTip.SetToolTip(control, strValue);
            }
            else
            {
                toolTip.SetToolTip(control, "");
            }
        }
    }
}
