/*
 * Represents one key=value entry holding either a number or text, each paired with a separate new
 * value, and supplies static difficulty labels, file titles and the default setting entries. Which
 * pair of fields is filled depends on the constructor: the int constructors set intValue and
 * newIntValue with BInt true, while the text constructor sets value and StrNewValue with BInt
 * false. Current and new values are separate fields with their own accessors, so changing one
 * never changes the other.
 */
using System;
using System.Collections.Generic;

namespace Learn
{
    /// <summary>
    /// 配置文件(config/setting.ini)或词库列表中的一行: 键=值
    /// 数字值保存在intValue中，文字值保存在value中；New*保存修改后要写入文件的值。
    /// </summary>
    [Serializable]
    public class Value
    {
        //难度的最大值(d0-d5)
        public static int MAX_DIFFICULTY = 5;
        //各难度的名称 0为已记住
        public static String[] difficultArray = { "0 已记住", "1 很简单", "2 简单", "3 一般", "4 难", "5 很难" };
        //设置文件中的两个标题行
        public static String STR_SETTING_TITLE = "[Setting]";
        public static String STR_BOOKLIST_TITLE = "[BookList]";
        //程序标题(由语言文件设置)
        public static String title = "Learn";
        //TTS输出的格式(SpeechLib.SpeechAudioFormatType的值)
        public static int[] speechAudioFormatType = { 6, 10, 18, 22, 34, 38 };
        //设置文件中缺少的项目使用的默认值
        public static List<Value> defautlIniSettingList = new List<Value>
        {
            new Value("Language", "chinese", false),
            new Value("ShowTime", 3),
            new Value("ShowDesc", 1),
            new Value("ShowDescTogether", 0),
            new Value("Random", 0),
            new Value("Gyaku", 0),
            new Value("HideRembered", 0),
            new Value("ShowBalloon", 0),
            new Value("EBWinDicDir", "", false),
            new Value("BSDicDir", "", false),
            new Value("DefaultDicIndex", 0),
            new Value("AutoDic", 0),
            new Value("AutoRead", 0),
            new Value("DifficultyType", 0),
            new Value("DifficultyValue", -1),
            new Value("AllCurve", 0),
            new Value("BookIndex", 0),
            new Value("StartWord", 0),
            new Value("ShowWordCount", 0),
            new Value("WordsPerDay", 100),
            new Value("StartDate", DateTime.Today.ToString("yyyy-MM-dd"), false),
            new Value("TaskType", 0),
            new Value("PartCurve", 0),
            new Value("RunType", 0),
            new Value("DiffAutoAdd", 1),
            new Value("DiffAutoMinus", 1),
            new Value("ShowCheckPic", 1),
            new Value("TTSIndex", 0),
            new Value("TTSRate", 0),
            new Value("TTSVolumn", 100),
            new Value("TTSFormat", 5),
            new Value("NHKPronDir", "", false),
            new Value("NHKPronFirst", 1),
            new Value("WordFontSize", 20),
            new Value("MaxWordCount", FileMan.iDefaultMaxWordCount),
            new Value("ShowCNCalendar", 1),
            new Value("BackgroundImage", "", false),
            new Value("BackColor", "Lavender", false),
            new Value("AutoCheckVer", 0),
            new Value("IgnoreVer", "", false)
        };

        private String key;
        private String value;
        private int intValue;
        /// <summary>
        /// Starts equal to intValue; setNewIntValue changes only this copy, so the two differ once
        /// a different number is set here.
        /// </summary>
        private int newIntValue;
        private bool isComment;
        /// <summary>
        /// True only when an int constructor is used; the parameterless constructor leaves it
        /// false, and the BInt property can overwrite it either way.
        /// </summary>
        private bool bInt;
        private String strNewValue;

        /// <summary>
        /// Leaves every field at its default: a null key and null texts, zero for both numbers, not
        /// a comment, and BInt false.
        /// </summary>
        public Value()
        {
        }

        public Value(String key, int intValue)
            : this(key, intValue, false)
        {
            // Runs after the chained constructor, so the two-argument form also holds the number
            // as text: ("ShowTime", 3) gives getValue() "3". StrNewValue still stays null.
            this.value = intValue.ToString();
        }

        /// <summary>
        /// 数字值(注释行或空行时value为空)
        /// </summary>
        public Value(String key, int intValue, bool isComment)
        {
            // value is not set here, so calling this constructor directly leaves getValue() null;
            // only the two-argument form fills it in.
            this.key = key;
            this.intValue = intValue;
            this.newIntValue = intValue;
            this.isComment = isComment;
            this.bInt = true;
        }

        /// <summary>
        /// 文字值
        /// </summary>
        public Value(String key, String value, bool isComment)
        {
            // intValue and newIntValue are not set, so a text entry returns 0 from both
            // getIntValue and getNewIntValue.
            this.key = key;
            this.value = value;
            // The pending text starts as the read text, so the two stay equal until StrNewValue is
            // assigned.
            this.strNewValue = value;
            this.isComment = isComment;
            this.bInt = false;
        }

        public String getKey()
        {
            return key;
        }

        public String getValue()
        {
            return value;
        }

        public void setValue(String value)
        {
            // Leaves strNewValue unchanged, so the pending text keeps its own value.
            this.value = value;
        }

        public int getIntValue()
        {
            return intValue;
        }

        public void setIntValue(int intValue)
        {
            // Only the current number changes; newIntValue keeps its earlier value.
            this.intValue = intValue;
        }

        public int getNewIntValue()
        {
            return newIntValue;
        }

        public void setNewIntValue(int newIntValue)
        {
            this.newIntValue = newIntValue;
        }

        //注释行或空行
        public bool IsComment
        {
            get { return isComment; }
            set { isComment = value; }
        }

        //值为数字
        public bool BInt
        {
            get { return bInt; }
            set { bInt = value; }
        }

        //修改后的文字值
        public String StrNewValue
        {
            get { return strNewValue; }
            set { strNewValue = value; }
        }
    }
}
