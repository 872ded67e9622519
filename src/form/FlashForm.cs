/*
 * Fades a form in: once Opacity is set to 0, startFlashTimer runs a 20 ms timer that raises
 * Opacity by 0.1 per tick and stops the timer when Opacity reaches 1.
 */
using System;
using System.Windows.Forms;

namespace Learn.form
{
    /// <summary>
    /// 渐显窗体的基类: 调用者在ShowDialog前设置Opacity = 0，Load中调用startFlashTimer()
    /// </summary>
    public class FlashForm : Form
    {
        private Timer flashTimer;

        /// <summary>
        /// 用计时器将窗体渐渐显示到完全不透明
        /// </summary>
        protected void startFlashTimer()
        {
            // The timer is created only once, so later calls restart it without adding a second
            // Tick handler.
            if (flashTimer == null)
            {
                flashTimer = new Timer();
                flashTimer.Interval = 20;
                flashTimer.Tick += new EventHandler(flashTimer_Tick);
            }
            flashTimer.Start();
        }

        private void flashTimer_Tick(object sender, EventArgs e)
        {
            if (this.Opacity < 1)
            {
                this.Opacity = Math.Min(1, this.Opacity + 0.1);
            }
            else
            {
                flashTimer.Stop();
            }
        }
    }
}
