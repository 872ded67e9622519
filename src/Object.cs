/*
 * Defines shared data types. Word is one vocabulary entry whose difficulty level setFlg keeps in
 * range, and it has a separate set of New* values. MyDateTimePicker is a date picker that paints
 * its own background color. NewVersion holds a parsed version-check reply, which
 * MyTool.readNewVersion fills by matching the reply's first line against the status constants.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Learn
{
    #region ===== 单词 Class =====
    public class Word
    {
        private int no;
        private string sword;
        private string sread;
        private string sdes;
        private bool delFlg;
        /// <summary>
        /// Only the Changed property sets or reads this. No setter in this class marks it, so
        /// callers must set it themselves after an edit.
        /// </summary>
        private bool changed;

        public bool Changed
        {
            get { return changed; }
            set { changed = value; }
        }

        public bool DelFlg
        {
            get { return delFlg; }
            set { delFlg = value; }
        }

        /// <summary>
        /// Difficulty level. The constructor sets it to 1, and setFlg keeps it at or below
        /// Value.MAX_DIFFICULTY.
        /// </summary>
        private int iFlg = 1;           // 默认级别->1
        private string soundId = string.Empty;
        // 本次会话中新输入单词时的默认特征值为新
        private int newFlg = 1;
        private int newFlgTest = 1;

        /// <summary>
        /// These New* fields are independent of sword, sread, sdes and delFlg, and no method here
        /// copies between the two sets.
        /// </summary>
        private string newWord;
        private string newRead;
        private string newDes;
        private Boolean newDelFlg;

        public Word(int no, string sword, string sread, string sdes)
        {
            this.no = no;
            this.sword = sword;
            this.sread = sread;
            this.sdes = sdes;
            this.iFlg = 1;               // 默认级别->1
            this.delFlg = false;
        }

        public int getNo()
        {
            return no;
        }
        public string getWord()
        {
            return sword;
        }
        public void setWord(string sword)
        {
            this.sword = sword;
        }
        public string getRead()
        {
            return sread;
        }
        public void setRead(string sread)
        {
            this.sread = sread;
        }
        public string getDes()
        {
            return sdes;
        }
        public void setDes(string sdes)
        {
            this.sdes = sdes;
        }

        public int getFlg()
        {
            return iFlg;
        }
        /// <summary>
        /// Negative input becomes 1, and input above Value.MAX_DIFFICULTY is clamped to it. Zero
        /// and every value in between are stored as given, so -5 stores 1 and 0 stores 0.
        /// </summary>
        public void setFlg(int iFlg)
        {
            if (iFlg < 0)
            {
                iFlg = 1;
            }
            else if (iFlg > Value.MAX_DIFFICULTY)
            {
                iFlg = Value.MAX_DIFFICULTY;
            }
            this.iFlg = iFlg;
        }
        /// <summary>
        /// Text that Int32.Parse rejects, such as "abc", "" or null, stores 1. A parsed number then
        /// goes through the same range rules, so "-2" also stores 1.
        /// </summary>
        public void setFlg(string strFlg)
        {
            try
            {
                setFlg(Int32.Parse(strFlg));
            }
            catch
            {
                setFlg(1);
            }
        }

        public void setDelFlg(bool delFlg)
        {
            this.delFlg = delFlg;
        }
        public bool getDelFlg()
        {
            return delFlg;
        }

        public string SoundId
        {
            get { return soundId; }
            set { soundId = value; }
        }
        public int NewFlg
        {
            get { return newFlg; }
            set { newFlg = value; }
        }

        public String NewWord
        {
            get { return newWord; }
            set { newWord = value; }
        }

        public String NewRead
        {
            get { return newRead; }
            set { newRead = value; }
        }

        public String NewDes
        {
            get { return newDes; }
            set { newDes = value; }
        }

        public Boolean NewDelFlg
        {
            get { return newDelFlg; }
            set { newDelFlg = value; }
        }

        public int NewFlgTest
        {
            get { return newFlgTest; }
            set { newFlgTest = value; }
        }

    }
    #endregion

    #region ---------- DateTimePicker控件 ----------
    /// <summary>
    /// 扩展DateTimePicker控件,重写其背景色
    /// </summary>
    public class MyDateTimePicker : DateTimePicker
    {
        #region 字段
        /// <summary>
        /// The color is kept here rather than in the base control, so the getter returns it and
        /// WndProc paints with it.
        /// </summary>
        Color _BackColor = SystemColors.Window;
        #endregion

        #region 重写基类方法
        /// <summary>
        /// 重写背景色属性
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return _BackColor;
            }
            set
            {
                _BackColor = value;
                // Requests a repaint so the new color shows without waiting for another redraw.
                this.Invalidate();
            }
        }

        /// <summary>
        /// For the erase-background message, this fills the client area with _BackColor through the
        /// device context passed in WParam. It skips base.WndProc so the default erase does not
        /// paint over the fill. Every other message goes to the base control.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x14) // 禁掉处理背景的消息
            {
                Graphics g = Graphics.FromHdc(m.WParam);
                SolidBrush brush = new SolidBrush(_BackColor);
                g.FillRectangle(brush, this.ClientRectangle);
                brush.Dispose();
                g.Dispose();
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        #endregion

    }
    #endregion

    /// <summary>
    /// 最新的版本的相关信息
    /// </summary>
    public class NewVersion
    {
        /// <summary>
        /// MyTool.readNewVersion compares these with the first line of the server reply, and that
        /// line decides which further lines it reads. Result stays null when the request fails
        /// before that line is read.
        /// </summary>
        public static String INFO_NO_NEW_VERSION = "NO_NEW_VERSION";
        public static String INFO_MENTEN = "MENTEN";
        public static String INFO_HAS_NEW_VERSION = "HAS_NEW_VERSION";
        public static String INFO_UNKNOWN = "UNKNOWN";

        private string result;
        private string version;
        private string lastUpdate;
        private string url;
        private string size;
        private string memo;

        public string Result
        {
            get { return result; }
            set { result = value; }
        }

        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        public string LastUpdate
        {
            get { return lastUpdate; }
            set { lastUpdate = value; }
        }

        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        public string Size
        {
            get { return size; }
            set { size = value; }
        }

        public string Memo
        {
            get { return memo; }
            set { memo = value; }
        }
    }
}
