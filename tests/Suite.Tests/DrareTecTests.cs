using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrareTec;
using Xunit;

namespace Suite.Tests
{
    public class DrareTecTests
    {
        /// <summary>Tips shown on this thread and still open; a tip's thread posts its Show, Close and steps here, so only this thread's pumping closes it.</summary>
        static int OwnTips(ICollection<VellatraWindow> except = null) => Application.OpenForms.OfType<VellatraWindow>().Count(w => !w.InvokeRequired && except?.Contains(w) != true);

        /// <summary>Pumps until this thread's tips have closed and none has come for half a second (a tip is listed only once its posted Show has run).</summary>
        internal static void DrainTips()
        {
            for (Stopwatch quiet = Stopwatch.StartNew(), all = Stopwatch.StartNew(); quiet.ElapsedMilliseconds < 500 && all.ElapsedMilliseconds < 10000; Thread.Sleep(10))
            {
                Application.DoEvents();
                if (OwnTips() > 0) quiet.Restart();
            }
        }

        [Fact]
        public void Tips_ShowOnAForm_AnimateOnTheirThreadAndClose()
        {
            DrainTips();   // of earlier tests on this thread
            var earlier = Application.OpenForms.OfType<VellatraWindow>().ToList();   // any an earlier test's thread left open
            using (var f = new Form())
            {
                var tb = new TextBox();
                f.Controls.Add(tb);
                f.Show();
                LTipSimple.Show(tb, "密码错误！", LTipMsg.Information, LTipLook.StopWatch);
                LTipSimple.Show(f, "ok", LTipMsg.Successful, LTipLook.Color);
                LTip.Show("msg", new Font("微软雅黑", 14), 16, Color.Red, new Point(10, 10), Color.Black, Color.White, 170, 300, 10, 30, false,
                    TextFormat.None, AnimateType.VerticalPositive, 200, false, new Point(10, -15), AnimateType.VerticalPositive, 200, false, new Point());

                // the animation threads post every change to this thread: pump until the three tips have come and gone
                var sw = Stopwatch.StartNew();
                int most = 0, now;
                do
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                    now = OwnTips(earlier);
                    most = Math.Max(most, now);
                } while ((most < 3 || now > 0) && sw.ElapsedMilliseconds < 8000);
                Assert.Equal(3, most);
                Assert.Equal(0, now);
            }
        }

        [Fact]
        public void Tip_ShownOnADialog_ClosesAfterItsTimeWhileTheDialogIsActive()
        {
            DrainTips();
            var earlier = Application.OpenForms.OfType<VellatraWindow>().ToList();
            bool active = false;
            int most = 0, left = -1;
            using (var d = new Form())
            {
                var btn = new Button();
                d.Controls.Add(btn);
                d.Shown += (s, e) =>
                {
                    Desktop2Tests.Xdotool("windowfocus " + d.Handle);   // the focus a window manager gives the dialog: Mono's active form
                    LTipSimple.Show(btn, "未选择任何项！", LTipMsg.Error);
                    for (var sw = Stopwatch.StartNew(); sw.ElapsedMilliseconds < 3000; Thread.Sleep(10))
                    {
                        Application.DoEvents();
                        most = Math.Max(most, OwnTips(earlier));
                    }
                    active = Form.ActiveForm == d;
                    left = OwnTips(earlier);
                    d.Close();
                };
                d.ShowDialog();
            }
            Assert.True(active);
            Assert.Equal(1, most);
            Assert.Equal(0, left);
        }
    }
}
