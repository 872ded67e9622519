// SKELETON: to be replaced by the FrmUpdate helper (issue 5).
namespace Learn.form
{
    public partial class FrmUpdate : FlashForm
    {
        public string ignoreVer;
        public bool autoCheckVer;
        public void startCheck() { }
    }
}
