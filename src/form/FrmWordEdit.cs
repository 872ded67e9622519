// SKELETON: to be replaced by the FrmWordEdit helper (issue 4).
using System.Collections.Generic;
using System.Drawing;

namespace Learn.form
{
    public partial class FrmWordEdit : FlashForm
    {
        public bool needSaveWord;

        public void setParameters(List<Word> wordsListCurrent, List<int> arrangedList, int position, Color bgColor)
        {
        }
    }
}
