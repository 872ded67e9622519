/*
 * Holds the user's preferences for a vocabulary study program as one serializable object: every
 * setting is a private field wrapped by a public property with a plain getter and setter, with no
 * validation, events or cross-field checks. Field initializers provide the defaults a newly
 * constructed instance starts with, and the remaining fields start at the language defaults of
 * null, zero or false. Nothing here reads or writes storage, so loading, saving and interpreting
 * each value happen entirely in the code that holds an instance.
 */
using System;

namespace Learn
{
    /// <summary>
    /// The attribute marks the type for runtime serialization, which records the private fields by
    /// name, not the properties, so renaming, retyping or removing a field changes the shape of the
    /// stored data.
    /// </summary>
    [Serializable]
    public class Setting
    {
        //语言
        private String language;
        //选择的书本索引
        private int bookIndex;
        //选中的书本文件名
        private String bookFileName;
        //显示的时间(秒)
        private int showTime;
        //显示释义
        private bool showDesc;
        //同时显示释义
        private bool showDescTogether;
        //乱序
        private bool random;
        //拼写练习
        private bool gyaku;
        //忽略已记住的单词
        private bool hideRembered;
        //汽泡提醒方式
        private bool showBalloon;
        //EBWinDir
        private String eBWinDicDir;
        //BSDic
        private String bSDicDir;
        //NHK词典
        private String nHKPronDir;
        //默认显示词典的Index,-1 为汽泡形式的提示
        private int defaultDicIndex = -1;
        //默认优先nhk发音数据
        private bool nHKPronFirst = true;

        //自动翻译
        private bool autoDic;
        //自动发音
        private bool autoRead;

        //自动难度设置model
        private int difficultyType;
        //具体的难度值
        private int difficultyValue;
        //循环播放
        private bool allCurve;
        //选中学习的起始位置
        private int startWord;
        //选中学习的数量
        private int showWordCount;
        //单词分块
        private bool partCurve;
        //每日学习的单词数量
        private int wordsPerDay;
        //开始日期
        private String startDate;
        //复习方式
        private int taskType;
        //整体运行等级
        private int runType = 3;

        //显示前一个打钩的动画效果
        private bool showCheckPic = true;
        //难度自动增加
        private bool diffAutoAdd = true;
        //难度自动减少
        private bool diffAutoMinus = true;
        //tts引擎//
        private int ttsIndex = -1;
        //语速
        private int ttsRate = 2;
        //声音
        private int ttsVolumn = 30;
        //格式
        private int ttsFormat = Value.speechAudioFormatType.Length - 1;
        //显示重复最远单词的数量，也就是将单词窗体的大小设置的相应的大
        private int wordFondSize;
        //在sql空间上显示每日单词上限额//
        private int maxWordCount;
        //是否显示墙上农历
        private bool showCNCalendar = true;
        //墙上显示的背景图片(不推荐)
        private string backgroundImage = String.Empty;
        //背景颜色
        private string backColor = System.Drawing.Color.Lavender.Name;
        //启动时是否自动检查新版本
        private bool autoCheckVer = true;
        //忽略此版本
        private string ignoreVer = "";


        //语言
        public String Language
        {
            // Language has no initializer, so it reads null until assigned; BookFileName, the
            // three dictionary directories and StartDate behave the same way.
            get { return language; }
            set { language = value; }
        }
        //选择的书本索引
        public int BookIndex
        {
            // BookIndex and BookFileName are separate fields and neither setter touches the other,
            // so nothing in this class keeps the index and the file name in agreement.
            get { return bookIndex; }
            set { bookIndex = value; }
        }
        //选中的书本文件名
        public String BookFileName
        {
            get { return bookFileName; }
            set { bookFileName = value; }
        }
        //显示的时间(秒)
        public int ShowTime
        {
            // ShowTime accepts any int, including zero and negatives, and a fresh instance returns
            // 0 because the field has no initializer.
            get { return showTime; }
            set { showTime = value; }
        }
        //显示释义
        public bool ShowDesc
        {
            get { return showDesc; }
            set { showDesc = value; }
        }
        //同时显示释义
        public bool ShowDescTogether
        {
            get { return showDescTogether; }
            set { showDescTogether = value; }
        }
        
        //乱序
        public bool Random
        {
            get { return random; }
            set { random = value; }
        }
        //拼写练习
        public bool Gyaku
        {
            get { return gyaku; }
            set { gyaku = value; }
        }
        //忽略已记住的单词
        public bool HideRembered
        {
            get { return hideRembered; }
            set { hideRembered = value; }
        }
        //汽泡提醒方式
        public bool ShowBalloon
        {
            get { return showBalloon; }
            set { showBalloon = value; }
        }
        //EBWinDir
        public String EBWinDicDir
        {
            get { return eBWinDicDir; }
            set { eBWinDicDir = value; }
        }
        //BSDic
        public String BSDicDir
        {
            get { return bSDicDir; }
            set { bSDicDir = value; }
        }
        //NHK词典
        public String NHKPronDir
        {
            get { return nHKPronDir; }
            set { nHKPronDir = value; }
        }
        //默认显示词典的Index,-1 为汽泡形式的提示
        public int DefaultDicIndex
        {
            // The field starts at -1 rather than the int default of 0, so a fresh instance selects
            // the balloon-style prompt instead of the first dictionary entry.
            get { return defaultDicIndex; }
            set { defaultDicIndex = value; }
        }
        //默认优先nhk发音数据
        public bool NHKPronFirst
        {
            get { return nHKPronFirst; }
            set { nHKPronFirst = value; }
        }
        //自动翻译
        public bool AutoDic
        {
            get { return autoDic; }
            set { autoDic = value; }
        }
        //自动发音
        public bool AutoRead
        {
            get { return autoRead; }
            set { autoRead = value; }
        }
        //自动难度设置model
        public int DifficultyType
        {
            // DifficultyType and DifficultyValue are stored independently and start at 0; whether
            // the value is adjusted automatically is governed by DiffAutoAdd and DiffAutoMinus,
            // which both start true.
            get { return difficultyType; }
            set { difficultyType = value; }
        }
        //具体的难度值
        public int DifficultyValue
        {
            get { return difficultyValue; }
            set { difficultyValue = value; }
        }
        //循环播放
        public bool AllCurve
        {
            get { return allCurve; }
            set { allCurve = value; }
        }
        //选中学习的起始位置
        public int StartWord
        {
            // StartWord and ShowWordCount are not checked against each other or against the size
            // of any book, so a start past the end or a negative count is stored unchanged.
            get { return startWord; }
            set { startWord = value; }
        }
        //选中学习的数量
        public int ShowWordCount
        {
            get { return showWordCount; }
            set { showWordCount = value; }
        }
        //每日学习的单词数量
        public int WordsPerDay
        {
            get { return wordsPerDay; }
            set { wordsPerDay = value; }
        }
        //开始日期
        public String StartDate
        {
            // The start date is kept as text rather than a DateTime, so any string is accepted
            // here and its format is fixed only by the code that parses it.
            get { return startDate; }
            set { startDate = value; }
        }
        //复习方式
        public int TaskType
        {
            get { return taskType; }
            set { taskType = value; }
        }
        //单词分块
        public bool PartCurve
        {
            get { return partCurve; }
            set { partCurve = value; }
        }
        
        //运行强度等级
        public int RunType
        {
            // RunType starts at 3 instead of 0, unlike the other int settings without an
            // initializer.
            get { return runType; }
            set { runType = value; }
        }
        //显示前一个打钩的动画效果
        public bool ShowCheckPic
        {
            get { return showCheckPic; }
            set { showCheckPic = value; }
        }
        //难度自动增加
        public bool DiffAutoAdd
        {
            get { return diffAutoAdd; }
            set { diffAutoAdd = value; }
        }
        //难度自动减少
        public bool DiffAutoMinus
        {
            get { return diffAutoMinus; }
            set { diffAutoMinus = value; }
        }
        //tts引擎
        public int TtsIndex
        {
            // TtsIndex starts at -1, while TtsRate starts at 2 and TtsVolumn at 30; none of the
            // setters clamps to a range.
            get { return ttsIndex; }
            set { ttsIndex = value; }
        }
        //语速
        public int TtsRate
        {
            get { return ttsRate; }
            set { ttsRate = value; }
        }
        //声音
        public int TtsVolumn
        {
            get { return ttsVolumn; }
            set { ttsVolumn = value; }
        }
        //声音格式
        public int TtsFormat
        {
            // The default is the last index of Value.speechAudioFormatType, evaluated when each
            // instance is constructed: with five entries in that array a new Setting starts at 4,
            // and with an empty array it would start at -1.
            get { return ttsFormat; }
            set { ttsFormat = value; }
        }
        //显示重复最远单词的数量，也就是将单词窗体的大小设置的相应的大
        public int WordFondSize
        {
            get { return wordFondSize; }
            set { wordFondSize = value; }
        }
        //在sql空间上显示每日单词上限额//
        public int MaxWordCount
        {
            get { return maxWordCount; }
            set { maxWordCount = value; }
        }
        //是否显示墙上农历
        public bool ShowCNCalendar
        {
            get { return showCNCalendar; }
            set { showCNCalendar = value; }
        }
        //墙上显示的背景图片(不推荐)
        public string BackgroundImage
        {
            get { return backgroundImage; }
            set { backgroundImage = value; }
        }
        //背景颜色
        public string BackColor
        {
            // The colour is stored as the Name string of a System.Drawing.Color, so a new instance
            // holds the text Lavender rather than a Color value, and converting it back is left to
            // the reader.
            get { return backColor; }
            set { backColor = value; }
        }
        //启动时是否自动检查新版本
        public bool AutoCheckVer
        {
            get { return autoCheckVer; }
            set { autoCheckVer = value; }
        }
        //忽略此版本
        public string IgnoreVer
        {
            // IgnoreVer, like the other string properties, stores whatever it is given, including
            // null, without any comparison or normalization.
            get { return ignoreVer; }
            set { ignoreVer = value; }
        }
    }
}
