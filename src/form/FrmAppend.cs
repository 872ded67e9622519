// SKELETON: to be replaced by the FrmAppend helper (issue 4).
using System.Collections.Generic;
using System.Drawing;

namespace Learn.form
{
    public partial class FrmAppend : FlashForm
    {
        public void setList(List<Word> list) { }
        public void setFileName(string fileName) { }
        public void setBgColor(Color color) { }
        public void Append(Word word) { }
    }
}
