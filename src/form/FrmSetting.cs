// SKELETON: to be replaced by the FrmSetting helper (issue 3).
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Learn.form
{
    public partial class FrmSetting : FlashForm
    {
        public SpeechLib.SpVoice spVoice;
        public List<Word> wordsListAll;
        public List<Word> wordsListCurrent;
        public List<int> arrangedList;
        public List<Value> bookListAll;
        public List<Value> bookList;
        public List<string> preSettingList;
        public List<Value> settingList;
        public List<string> taskList;
        public Setting oldSetting;
        public Setting currentSetting;
        public bool configSaved;
        public bool wordListChanged;
        public string selectedTabName;
        public Timer timerAlert = new Timer();

        public void setParameters(SpeechLib.SpVoice spVoice, List<Word> wordsListAll, List<Word> wordsListCurrent,
            List<int> arrangedList, List<Value> bookListAll, List<Value> bookList, List<string> preSettingList,
            List<Value> settingList, List<string> taskList, MemoryCurve memoryCurve, Setting oldSetting,
            Setting currentSetting, FrmCalendar cal, FileMan fileMan)
        {
        }
    }
}
