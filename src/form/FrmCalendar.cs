/*
 * Shows a two-tab calendar dialog. One tab writes an embedded HTML calendar template to a
 * temporary file and loads it into a WebBrowser. The other fills a six-by-seven DataGridView with
 * the selected month, era label, holidays and weekend colours. The constructor runs
 * reloadCalendar, which builds the file, sizes the grid and fills the year and month combos.
 * Setting those combos raises SelectedIndexChanged, which redraws the grid through drawDate. The
 * temporary path in urlName is shared by every handler that calls delFile: after the document
 * loads, on mouse move, on deactivation and on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Learn.form
{
    public class FrmCalendar : FlashForm
    {
        private System.ComponentModel.IContainer components;
        private WebBrowser wb1;
        private TabControl tabCalendar;
        private TabPage tabCalendarCN;
        private TabPage tabCalendarJP;
        private Button btnClose;
        private ComboBox cmbMonth;
        private ComboBox cmbYear;
        private Label label2;
        private Button btnCurrent;
        private DataGridView dgvCalendar;
        private Label lblJpYear;
        private DataGridViewTextBoxColumn c0;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private Label label4;
        private Label label3;
        private Label label1;

        private ClassDate date = new ClassDate();
        private ClassHoliday hol = new ClassHoliday();
        /// <summary>
        /// HTML文档名称
        /// </summary>
        private string urlName;
        /// <summary>
        /// 重新建立HTML
        /// </summary>
        public bool reloadHtml;
        /// <summary>
        /// fontBig is used for plain day cells. fontSmall is used for holiday cells, where the day
        /// number and the holiday name share two lines.
        /// </summary>
        private Font fontBig = new Font(Language.font.Name, 14, FontStyle.Bold);
        private Font fontSmall = new Font(Language.font.Name, 10, FontStyle.Bold);
        /// <summary>
        /// 今日を目立つようにする
        /// </summary>
        public Color todayColor=Color.Aqua;
        /// <summary>
        /// カレンダー表示用ファイル名称
        /// </summary>
        public string calendarImgName = string.Empty;
        /// <summary>
        /// 中国カレンダー画面を表示するかどうか
        /// </summary>
        public bool showCNCanlendar=true;

        /// <summary>
        /// カレンダー表示用のコンストラクタ
        /// </summary>
        /// <param name="strFileName">カレンダー表示用ファイル名称</param>
        /// <param name="todayColor">今日を目立つようにする</param>
        public FrmCalendar(string strFileName,Color todayColor)
        {
            // InitializeComponent must run first, because reloadCalendar uses wb1, dgvCalendar and
            // both combos.
            InitializeComponent();
            calendarImgName = strFileName;
            this.todayColor = todayColor;
            this.reloadCalendar();
        }

        /// <summary>
        /// 重新装载点击了日历，转换成文本再显示在界面上
        /// </summary>
        private void reloadCalendar()
        {
            // Any failure while building the file sets urlName to "about:blank". File.Exists is
            // false for that string, so the browser is not navigated.
            try
            {
                //删除临时文件
                this.delFile();
                //创建临时文件名称
                urlName = Application.StartupPath + FileMan.calTempFileName;
                //数据流
                FileStream fs = new FileStream(urlName, FileMode.Create);
                //写数据用的数据流
                StreamWriter w = new StreamWriter(fs);
                
                //txtに操作
                string txt = Learn.Properties.Resources.calendar_cn;
                
                //日历背景
                if (!string.IsNullOrEmpty(calendarImgName))
                {
                    // The template holds a literal empty background attribute. For example,
                    // "bg.jpg" turns it into background='../images/bg.jpg', a path relative to the
                    // temporary file's folder.
                    txt = txt.Replace("background=''", "background='../images/" + calendarImgName + "'");
                }
                
                //今日の色を変更
                string cl="Aqua";
                try
                {
                    // ToArgb puts alpha in the top byte, and Substring(2, 6) drops it. For
                    // example, Aqua gives "FF00FFFF", then "00FFFF", then "#00FFFF". A colour with
                    // zero alpha prints only six digits, so Substring throws and cl stays "Aqua".
                    cl = "#" + todayColor.ToArgb().ToString("X").Substring(2, 6).ToUpper();
                }
                catch { }
                // The token today_bg_color in the template is replaced with the colour string.
                txt=txt.Replace("today_bg_color", cl);

                //HTML版カレンダー出力
                w.Write(txt);
                // Closing the writer flushes the text into the file, which must be complete before
                // the browser reads it.
                w.Close();
                fs.Close();
            }
            catch
            {
                this.urlName = "about:blank"; 
            }

            //htmlを表示する
            if (File.Exists(urlName))
            {
                // urlName is an absolute path under StartupPath, so the Uri becomes a file URI.
                wb1.Url = new Uri(urlName);
                wb1.Refresh();
            }

            //カレンダーをクリア
            dgvCalendar.Rows.Clear();
            //カレンダー枠
            dgvCalendar.Rows.Add();
            // Six rows are enough for any month; see the cell count in drawDate.
            dgvCalendar.Rows.Add();
            dgvCalendar.Rows.Add();
            dgvCalendar.Rows.Add();
            dgvCalendar.Rows.Add();
            dgvCalendar.Rows.Add();
            //高さ設定
            for (int i = 0; i < dgvCalendar.Rows.Count; i++)
            {
                dgvCalendar.Rows[i].Height = 55;
            }
            //幅の設定
            for (int i = 0; i < dgvCalendar.Columns.Count; i++)
            {
                // Integer division drops the remainder. With the designer width, 501 / 7 = 71. The
                // header then takes what remains of the height: 399 - 55 * 6 - 2 = 67.
                dgvCalendar.Columns[i].Width = dgvCalendar.Width / 7;
            }
            //ヘッダーの設定
            dgvCalendar.ColumnHeadersHeight = dgvCalendar.Height - dgvCalendar.Rows[0].Height * 6-2;

            //年の設定
            cmbYear.Items.Clear();
            // The items are ints. Setting Text selects the item whose display text matches, which
            // raises SelectedIndexChanged and so drawDate.
            for (int i = 1900; i <= 2050; i++)
            {
                cmbYear.Items.Add(i);
            }
            // On the first run, setting the year fires drawDate while no month is selected yet, so
            // it returns early. The month assignment below does the first real draw.
            cmbYear.Text = DateTime.Now.Year.ToString();
            //月の設定
            cmbMonth.Text = DateTime.Now.Month.ToString();
            //カレンダー表示用ファイル名称
            if (calendarImgName==null)
            {
                todayColor = Color.Aqua;
            }
        }

        /// <summary>
        /// 画面载入事件函数
        /// </summary>
        private void FrmCalendar_Load(object sender, EventArgs e)
        {
            //日历重新刷新
            if (reloadHtml)
            {
                // The temporary file is deleted once the browser has loaded it, so a form shown
                // again needs reloadHtml to write it anew.
                this.reloadCalendar();
            }

            //标题闪动开始
            this.startFlashTimer();

            // OwnerDrawFixed makes the tab headers raise DrawItem, which is handled by
            // tabControl1_DrawItem.
            tabCalendar.DrawMode = TabDrawMode.OwnerDrawFixed;
            if (showCNCanlendar == true)
            {
                tabCalendar.SelectedTab = tabCalendarCN;
            }
            else
            {
                tabCalendar.SelectedTab = tabCalendarJP;
            }
            // Without a form background image the tabs get Lavender. Otherwise they copy the
            // form's colour and image, so the tabs blend with the form.
            if (this.BackgroundImage == null)
            {
                tabCalendar.BackColor = Color.Lavender;
                tabCalendarCN.BackColor = Color.Lavender;
                tabCalendarJP.BackColor = Color.Lavender;
            }
            else 
            {
                tabCalendar.BackColor = this.BackColor;
                tabCalendarCN.BackColor = this.BackColor;
                tabCalendarJP.BackColor = this.BackColor;
            }
            tabCalendar.BackgroundImage = this.BackgroundImage;
            tabCalendarCN.BackgroundImage = this.BackgroundImage;
            tabCalendarJP.BackgroundImage = this.BackgroundImage;
        }

        /// <summary>
        /// 关闭按钮点击事件函数
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 画面フォームクローズイベント処理関数
        /// </summary>
        private void FrmCalendar_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.delFile();
            // Records which tab was open in the public field. Load reads that field to choose the
            // starting tab.
            showCNCanlendar = tabCalendar.SelectedTab == tabCalendarCN;
        }

        /// <summary>
        /// 日历读完之后，删除临时的html文件
        /// </summary>
        private void wb1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The file is only needed until the document has loaded.
            this.delFile();
        }

        //--------------------------------------------------------------------------
        //各按钮
        private void btnCurrent_Click(object sender, EventArgs e)
        {
            // These assignments redraw the grid through the SelectedIndexChanged handlers.
            cmbYear.Text = DateTime.Now.Year.ToString();
            cmbMonth.Text = DateTime.Now.Month.ToString();
        }
        private void cmbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            drawDate();
        }
        private void cmbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            drawDate();
        }
        
        /// <summary>
        /// 描绘日本カレンダ
        /// </summary>
        private void drawDate()
        {
            // Returns while either combo has no selection, for example during start-up, so the
            // parsing below never sees an empty Text.
            if (cmbYear.SelectedIndex == -1 || cmbMonth.SelectedIndex == -1)
            {
                return;
            }
            int year = int.Parse(cmbYear.Text);
            int month = int.Parse(cmbMonth.Text);
            // The label shows the era year from getNengo, followed by the month and 月.
            this.lblJpYear.Text = date.getNengo(year) + month + "月";
            //当月天数
            int daysMonth = date.DaysOfMonth(year, month);
            //1号的星期数
            int firstWeekday = date.numDayOfWeek(year, month, 1);
            string holiday;
            // cnt counts the cells from the cell of day 1 and n is the day number. With
            // firstWeekday = 3, the first three cells of row 0 stay blank. The post-increment
            // blanks every cell after daysMonth days. Six rows of seven cover the worst case of a
            // 31-day month starting on Saturday, which is 6 + 31 = 37 cells.
            for (int i = 0, n = 0, cnt = 0; i < dgvCalendar.Rows.Count; i++)
            {
                for (int j = 0; j < dgvCalendar.Columns.Count; j++)
                {
                    DataGridViewCell dtc = this.dgvCalendar[j, i];
                    // Every cell is reset first, so text, colours and tooltips from the previously
                    // shown month do not remain in cells that are now blank.
                    dtc.Value = string.Empty;
                    dtc.Style.ForeColor = Color.Black;
                    dtc.Style.BackColor = Color.White;
                    dtc.Style.Font = this.fontBig;
                    dtc.ToolTipText = string.Empty;

                    if (i == 0 && j < firstWeekday)
                    {
                        continue;
                    }
                    else if (cnt++ >= daysMonth)
                    {
                        continue;
                    }
                    n++;
                    //tooltipの設定
                    string toolTip = string.Empty;
                    // The today colour is applied only when the grid shows the current year and
                    // month.
                    if (year == DateTime.Now.Year && month == DateTime.Now.Month)
                    {
                        if (n == DateTime.Now.Day)
                        {
                            dtc.Style.BackColor = this.todayColor;
                            toolTip = "【今日】" + Environment.NewLine;
                        }
                    }
                    // The tooltip holds the era date and then the Gregorian date in brackets. For
                    // example, 2024, 5, 3 gives getNengo(2024) + "5月3日" and, on the next line,
                    // "(2024年5月3日)".
                    toolTip +=date.getNengo(year) + month + "月" + n + "日"
                        + Environment.NewLine
                        + "(" + year + "年" + month + "月" + n + "日)";
                    //祝日
                    holiday = hol.strAnyHoliday(year, month, n);
                    // An empty string from strAnyHoliday means no holiday. Otherwise the cell
                    // shows the number and the name in red with the smaller font.
                    if (holiday != "")
                    {
                        dtc.Value =n+Environment.NewLine+ holiday;
                        dtc.Style.ForeColor = Color.Red;
                        dtc.Style.Font=this.fontSmall;
                        toolTip = toolTip + Environment.NewLine + holiday;
                    }
                    else
                    {
                        // The black fore colour set at the reset overrides the column's red or
                        // blue default. The weekday checks below restore those colours, with 0 for
                        // Sunday and 6 for Saturday, matching the column order.
                        dtc.Value = n;
                        //日曜日の場合
                        if (date.numDayOfWeek(year, month, n) == 0)
                        {
                            dtc.Style.ForeColor = Color.Red;
                        }
                        //土曜日の場合
                        else if (date.numDayOfWeek(year, month, n) == 6)
                        {
                            dtc.Style.ForeColor = Color.Blue;
                        }
                    }
                    dtc.ToolTipText = toolTip;
                }
            }
            //最後のセルを選択する
            dgvCalendar[dgvCalendar.Columns.Count - 1, dgvCalendar.Rows.Count - 1].Selected = true;
        }

        /// <summary>
        /// 使用选项卡风格按钮的场合，
        /// 改变控件的按钮自身上的文字的颜色，字号和形状
        /// </summary>
        /// <param name="sender">使用选项卡的控件（tab1）</param>
        /// <param name="e">选项卡属性</param>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            //选项卡按钮
            TabControl tab = (TabControl)sender;
            //图像对象
            Graphics gp = e.Graphics;
            //选中对象是否当前操作着的TAB
            Brush bs;
            // The selected tab is filled LightCoral and the others take the form's back colour.
            if (e.Index == tab.SelectedIndex)
            {
                bs = new SolidBrush(Color.LightCoral);
            }
            else
            {
                bs = new SolidBrush(this.BackColor);
            }
            //填充TAB的当前索引标签的区域
            gp.FillRectangle(bs, tab.GetTabRect(e.Index));
            // The brush is disposed before the variable is reused for the right-hand strip.
            bs.Dispose();
            //TAB的标题
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            //写上TAB的标题
            gp.DrawString(tab.TabPages[e.Index].Text, tab.Font, Brushes.Black,
                tab.GetTabRect(e.Index), sf);
            // The title is centred in the same rectangle that was just filled.
            sf.Dispose();

            //最後のTAB--右側の空き領域を塗りつぶす
            if (e.Index == tab.TabCount - 1)
            {
                // After the last tab, a Graphics taken from the control handle paints todayColor
                // from that tab's right edge to the control's right edge, 5 px taller than the
                // tab. It is disposed here because it is created here.
                bs = new SolidBrush(todayColor);
                Rectangle Rec = tab.GetTabRect(e.Index);
                gp = System.Drawing.Graphics.FromHwnd(tab.Handle);
                gp.FillRectangle(bs, Rec.Right, Rec.Top, tab.Width - Rec.Right, Rec.Height + 5);
                bs.Dispose();
                gp.Dispose();
            }
        }

        //随便移动一个位置的时候都将临时文件删除
        private void FrmCalendar_MouseMove(object sender, MouseEventArgs e)
        {
            // delFile is called from many events. It works whether or not the file still exists.
            this.delFile();
        }

        /// <summary>
        /// 非アクティブの場合、一時ファイルを削除する
        /// </summary>
        private void FrmCalendar_Deactivate(object sender, EventArgs e)
        {
            this.delFile();
        }
        /// <summary>
        /// 删除临时文件
        /// </summary>
        private void delFile()
        {
            //文件是否存在
            try
            {
                // urlName is still null on the first call from reloadCalendar. File.Exists returns
                // false for null, and other errors are swallowed.
                if (File.Exists(urlName))
                {
                    //删除文件
                    File.Delete(urlName);
                }
            }
            catch { }
        }

        /// <summary>
        /// 画面關閉時終了時動作
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing is true, and then the base form
            // disposes the rest.
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The columns are added in Sunday-to-Saturday order, with Column6 placed fourth. This lets
        /// column index j match the weekday numbers used in drawDate. The two designer year items
        /// are replaced by reloadCalendar.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle sundayStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle mondayStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle tuesdayStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle wednesdayStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle thursdayStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle fridayStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle saturdayStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCalendar));
            this.wb1 = new WebBrowser();
            this.tabCalendar = new TabControl();
            this.tabCalendarCN = new TabPage();
            this.tabCalendarJP = new TabPage();
            this.label4 = new Label();
            this.lblJpYear = new Label();
            this.dgvCalendar = new DataGridView();
            this.c0 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.btnCurrent = new Button();
            this.cmbMonth = new ComboBox();
            this.cmbYear = new ComboBox();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnClose = new Button();
            this.tabCalendar.SuspendLayout();
            this.tabCalendarCN.SuspendLayout();
            this.tabCalendarJP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalendar)).BeginInit();
            this.SuspendLayout();
            // 
            // wb1
            // 
            this.wb1.AllowNavigation = false;
            this.wb1.AllowWebBrowserDrop = false;
            this.wb1.Dock = DockStyle.Fill;
            this.wb1.IsWebBrowserContextMenuEnabled = false;
            this.wb1.Location = new Point(3, 3);
            this.wb1.MinimumSize = new Size(20, 20);
            this.wb1.Name = "wb1";
            this.wb1.ScriptErrorsSuppressed = true;
            this.wb1.Size = new Size(514, 468);
            this.wb1.TabIndex = 47;
            this.wb1.TabStop = false;
            this.wb1.WebBrowserShortcutsEnabled = false;
            this.wb1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.wb1_DocumentCompleted);
            // 
            // tabCalendar
            // 
            this.tabCalendar.Controls.Add(this.tabCalendarCN);
            this.tabCalendar.Controls.Add(this.tabCalendarJP);
            this.tabCalendar.HotTrack = true;
            this.tabCalendar.Location = new Point(7, 9);
            this.tabCalendar.Multiline = true;
            this.tabCalendar.Name = "tabCalendar";
            this.tabCalendar.SelectedIndex = 0;
            this.tabCalendar.Size = new Size(528, 500);
            this.tabCalendar.TabIndex = 48;
            this.tabCalendar.DrawItem += new DrawItemEventHandler(this.tabControl1_DrawItem);
            // 
            // tabCalendarCN
            // 
            this.tabCalendarCN.BackColor = Color.Transparent;
            this.tabCalendarCN.Controls.Add(this.wb1);
            this.tabCalendarCN.Location = new Point(4, 22);
            this.tabCalendarCN.Name = "tabCalendarCN";
            this.tabCalendarCN.Padding = new Padding(3);
            this.tabCalendarCN.Size = new Size(520, 474);
            this.tabCalendarCN.TabIndex = 0;
            this.tabCalendarCN.Text = "中国日历/阳历阴历转换";
            // 
            // tabCalendarJP
            // 
            this.tabCalendarJP.BackColor = Color.Transparent;
            this.tabCalendarJP.Controls.Add(this.label4);
            this.tabCalendarJP.Controls.Add(this.lblJpYear);
            this.tabCalendarJP.Controls.Add(this.dgvCalendar);
            this.tabCalendarJP.Controls.Add(this.btnCurrent);
            this.tabCalendarJP.Controls.Add(this.cmbMonth);
            this.tabCalendarJP.Controls.Add(this.cmbYear);
            this.tabCalendarJP.Controls.Add(this.label3);
            this.tabCalendarJP.Controls.Add(this.label2);
            this.tabCalendarJP.Controls.Add(this.label1);
            this.tabCalendarJP.Location = new Point(4, 22);
            this.tabCalendarJP.Name = "tabCalendarJP";
            this.tabCalendarJP.Padding = new Padding(3);
            this.tabCalendarJP.Size = new Size(520, 474);
            this.tabCalendarJP.TabIndex = 1;
            this.tabCalendarJP.Text = "日本日历";
            // 
            // label4
            // 
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font(Language.font.Name, 9F);
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(12, 452);
            this.label4.Name = "label4";
            this.label4.Size = new Size(472, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "※随着时间的变迁，年号及节日有变化的可能。";
            // 
            // lblJpYear
            // 
            this.lblJpYear.AutoSize = true;
            this.lblJpYear.BackColor = Color.Transparent;
            this.lblJpYear.Font = new Font(Language.font.Name, 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            this.lblJpYear.ForeColor = Color.Blue;
            this.lblJpYear.Location = new Point(302, 17);
            this.lblJpYear.Name = "lblJpYear";
            this.lblJpYear.Size = new Size(126, 19);
            this.lblJpYear.TabIndex = 30;
            this.lblJpYear.Text = "平成21年7月";
            // 
            // dgvCalendar
            // 
            this.dgvCalendar.AccessibleRole = AccessibleRole.None;
            this.dgvCalendar.AllowUserToAddRows = false;
            this.dgvCalendar.AllowUserToDeleteRows = false;
            this.dgvCalendar.AllowUserToResizeColumns = false;
            this.dgvCalendar.AllowUserToResizeRows = false;
            this.dgvCalendar.BackgroundColor = Color.Silver;
            this.dgvCalendar.CausesValidation = false;
            this.dgvCalendar.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font(Language.font.Name, 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvCalendar.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvCalendar.ColumnHeadersHeight = 40;
            this.dgvCalendar.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCalendar.Columns.AddRange(new DataGridViewColumn[] {
                this.c0,
                this.Column1,
                this.Column2,
                this.Column3,
                this.Column6,
                this.Column4,
                this.Column5});
            this.dgvCalendar.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dgvCalendar.EnableHeadersVisualStyles = false;
            this.dgvCalendar.Location = new Point(11, 41);
            this.dgvCalendar.MultiSelect = false;
            this.dgvCalendar.Name = "dgvCalendar";
            this.dgvCalendar.ReadOnly = true;
            this.dgvCalendar.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Sunken;
            this.dgvCalendar.RowHeadersVisible = false;
            this.dgvCalendar.RowHeadersWidth = 75;
            this.dgvCalendar.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsStyle.WrapMode = DataGridViewTriState.True;
            this.dgvCalendar.RowsDefaultCellStyle = rowsStyle;
            this.dgvCalendar.RowTemplate.Height = 21;
            this.dgvCalendar.ScrollBars = ScrollBars.None;
            this.dgvCalendar.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvCalendar.ShowCellErrors = false;
            this.dgvCalendar.ShowEditingIcon = false;
            this.dgvCalendar.Size = new Size(501, 399);
            this.dgvCalendar.StandardTab = true;
            this.dgvCalendar.TabIndex = 29;
            this.dgvCalendar.TabStop = false;
            // 
            // c0
            // 
            this.c0.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            sundayStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            sundayStyle.BackColor = Color.White;
            sundayStyle.ForeColor = Color.Red;
            this.c0.DefaultCellStyle = sundayStyle;
            this.c0.Frozen = true;
            this.c0.HeaderText = "日";
            this.c0.Name = "c0";
            this.c0.ReadOnly = true;
            this.c0.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.c0.Width = 65;
            // 
            // Column1
            // 
            mondayStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = mondayStyle;
            this.Column1.Frozen = true;
            this.Column1.HeaderText = "月";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 65;
            // 
            // Column2
            // 
            tuesdayStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column2.DefaultCellStyle = tuesdayStyle;
            this.Column2.Frozen = true;
            this.Column2.HeaderText = "火";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 65;
            // 
            // Column3
            // 
            wednesdayStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column3.DefaultCellStyle = wednesdayStyle;
            this.Column3.Frozen = true;
            this.Column3.HeaderText = "水";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 65;
            // 
            // Column6
            // 
            thursdayStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column6.DefaultCellStyle = thursdayStyle;
            this.Column6.Frozen = true;
            this.Column6.HeaderText = "木";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column6.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 65;
            // 
            // Column4
            // 
            fridayStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = fridayStyle;
            this.Column4.Frozen = true;
            this.Column4.HeaderText = "金";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 65;
            // 
            // Column5
            // 
            saturdayStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            saturdayStyle.ForeColor = Color.Blue;
            this.Column5.DefaultCellStyle = saturdayStyle;
            this.Column5.Frozen = true;
            this.Column5.HeaderText = "土";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 65;
            // 
            // btnCurrent
            // 
            this.btnCurrent.BackColor = Color.Transparent;
            this.btnCurrent.Cursor = Cursors.Hand;
            this.btnCurrent.Font = new Font(Language.font.Name, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btnCurrent.Location = new Point(188, 15);
            this.btnCurrent.Name = "btnCurrent";
            this.btnCurrent.Size = new Size(68, 22);
            this.btnCurrent.TabIndex = 28;
            this.btnCurrent.Text = "当前年月";
            this.btnCurrent.UseVisualStyleBackColor = false;
            this.btnCurrent.Click += new EventHandler(this.btnCurrent_Click);
            // 
            // cmbMonth
            // 
            this.cmbMonth.AllowDrop = true;
            this.cmbMonth.BackColor = Color.Lavender;
            this.cmbMonth.DropDownHeight = 300;
            this.cmbMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMonth.Font = new Font(Language.font.Name, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.cmbMonth.FormattingEnabled = true;
            this.cmbMonth.IntegralHeight = false;
            this.cmbMonth.Items.AddRange(new object[] {
                "1",
                "2",
                "3",
                "4",
                "5",
                "6",
                "7",
                "8",
                "9",
                "10",
                "11",
                "12"});
            this.cmbMonth.Location = new Point(119, 16);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new Size(41, 21);
            this.cmbMonth.TabIndex = 27;
            this.cmbMonth.SelectedIndexChanged += new EventHandler(this.cmbMonth_SelectedIndexChanged);
            // 
            // cmbYear
            // 
            this.cmbYear.AllowDrop = true;
            this.cmbYear.BackColor = Color.Lavender;
            this.cmbYear.DropDownHeight = 360;
            this.cmbYear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbYear.Font = new Font(Language.font.Name, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.IntegralHeight = false;
            this.cmbYear.Items.AddRange(new object[] {
                "2009",
                "2010"});
            this.cmbYear.Location = new Point(42, 16);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new Size(59, 21);
            this.cmbYear.TabIndex = 27;
            this.cmbYear.SelectedIndexChanged += new EventHandler(this.cmbYear_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font(Language.font.Name, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new Point(160, 20);
            this.label3.Name = "label3";
            this.label3.Size = new Size(20, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "月";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(101, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(17, 12);
            this.label2.TabIndex = 18;
            this.label2.Text = "年";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font(Language.font.Name, 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(33, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "公历";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatStyle = FlatStyle.Popup;
            this.btnClose.Location = new Point(430, 519);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(102, 22);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FrmCalendar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.CausesValidation = false;
            this.ClientSize = new Size(544, 549);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tabCalendar);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCalendar";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "中国日历/日本日历";
            this.Deactivate += new EventHandler(this.FrmCalendar_Deactivate);
            this.Load += new EventHandler(this.FrmCalendar_Load);
            this.FormClosing += new FormClosingEventHandler(this.FrmCalendar_FormClosing);
            this.MouseMove += new MouseEventHandler(this.FrmCalendar_MouseMove);
            this.tabCalendar.ResumeLayout(false);
            this.tabCalendarCN.ResumeLayout(false);
            this.tabCalendarJP.ResumeLayout(false);
            this.tabCalendarJP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalendar)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
