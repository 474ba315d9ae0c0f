/*
 * Builds short-lived notification windows and animates them on screen. The Show overloads either
 * draw a bitmap themselves (a solid color block, text, text over an image, an icon beside text, or
 * text beside a colored bar) or pass the caller's bitmap through with crop and stretch settings.
 * Each wraps the result with its location and alpha in a VellatraWindow and ends in Animate,
 * directly or by forwarding to another overload. Animate returns as soon as it has started a new
 * thread, which runs a fixed sequence on that window: entrance effect, a pause of keepTime, exit
 * effect, then Close. The text overloads use GetStringFormat and GetStringSize to build a
 * StringFormat, measure the string with it, and size the window and place the text from that
 * measurement.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DrareTec
{
    /// <summary>
    /// All members are static and the class holds no fields, so nothing is shared between calls;
    /// each animation runs on the locals that Animate's thread lambda captures.
    /// </summary>
    public class LTip
    {
        /// <summary>
        /// 获取指定字符串的大小（像素）
        /// </summary>
        /// <param name="str">字符串</param>
        /// <param name="font">字体</param>
        /// <param name="stringFormat">文字属性，指示显示格式（水平竖直显示，对齐方式等）</param>
        /// <returns>返回字符串占用的像素大小</returns>
        public static SizeF GetStringSize(string str, Font font, StringFormat stringFormat)
        {
            // MeasureString needs a Graphics, and a 1x1 bitmap is enough to get one because
            // nothing is drawn on it. The point overload used here gives no layout width, so the
            // text is not wrapped to fit a box.
            Bitmap bmp = new Bitmap(1, 1);
            Graphics g = Graphics.FromImage(bmp);
            SizeF size = g.MeasureString(str, font, new PointF(0, 0), stringFormat);
            // Only the scratch bitmap is released here. SizeF is a struct, so the measured value
            // returned below stays valid after the disposal.
            bmp.Dispose();
            return size;
        }

        /// <summary>
        /// 获取文字属性
        /// </summary>
        /// <param name="textFormat">枚举字符串相对图像的位置</param>
        /// <param name="IsVertical">
        /// 文字是否竖排
        ///      True：竖直，从左往右
        ///      false：水平
        /// </param>
        /// <returns>返回文字属性，指示显示格式（水平竖直显示，对齐方式等）</returns>
        public static StringFormat GetStringFormat(TextFormat textFormat, bool IsVertical)
        {
            // NoClip is the base flag for both orientations, so glyphs that overhang the layout
            // box are still drawn.
            StringFormatFlags formatFlag = StringFormatFlags.NoClip;
            if (IsVertical)
            {
                // Vertical text gets both DirectionVertical and DirectionRightToLeft. The Show
                // overloads that take IsVertical rely on this pair: in their vertical branches a
                // Near line alignment is anchored at the right edge (X = width).
                formatFlag = formatFlag | StringFormatFlags.DirectionRightToLeft | StringFormatFlags.DirectionVertical;
            }
            StringAlignment stringAlignment = StringAlignment.Near;
            // LineAlignment is fixed at Center for every TextFormat, and only Alignment varies.
            // For horizontal text this centers the line vertically; for vertical text it centers
            // the column across its width.
            StringAlignment lineAlignment = StringAlignment.Center;
            // Maps TextFormat to main-axis alignment: LeftOrTop to Near, CenterOrMiddle to Center,
            // RightOrBottom to Far. Any other value keeps the Near default set above.
            if (textFormat == TextFormat.LeftOrTop)
            {
                stringAlignment = StringAlignment.Near;
            }
            else if (textFormat == TextFormat.CenterOrMiddle)
            {
                stringAlignment = StringAlignment.Center;
            }
            else if (textFormat == TextFormat.RightOrBottom)
            {
                stringAlignment = StringAlignment.Far;
            }
            // A new StringFormat is built on every call. The TextFormat Show overload reads only
            // its flags and alignments, then passes those values on as plain data.
            return new StringFormat(formatFlag) { Alignment = stringAlignment, LineAlignment = lineAlignment };
        }


        /// <summary>
        /// 窗体动画
        /// </summary>
        /// <param name="vellatraWindow">窗体（图像必须已经加载）</param>
        /// <param name="keepTime">显示时长（图像、消息显示在屏幕上的时间长度</param>
        /// <param name="AnimateTypeIn">入场动画类型</param>
        /// <param name="animateTimeIn">入场动画时长 （推荐300）</param>
        /// <param name="UseSlideIn">入场是否平移本质上平移过程还是系统移动窗体的过程）</param>
        /// <param name="slideTargetPointIn">入场平移目标点坐标</param>
        /// <param name="AnimateTypeOut">出场动画类型</param>
        /// <param name="animateTimeOut">出场动画时长（推荐300）</param>
        /// <param name="UseSlideOut">出场是否平移</param>
        /// <param name="slideTargetPointOut">出场平移目标点坐标</param>
        /// <param name="UseSlowInOut">是否慢进快出或快进慢出</param>
        public static void Animate(VellatraWindow vellatraWindow, int keepTime,
            AnimateType AnimateTypeIn, int animateTimeIn, bool UseSlideIn, Point slideTargetPointIn,
             AnimateType AnimateTypeOut, int animateTimeOut, bool UseSlideOut, Point slideTargetPointOut,
            bool UseSlowInOut = false)
        {
            // Length of one animation step in milliseconds. Every step sleeps this long, so a
            // phase has duration / interval steps, and a smaller value means more Location and
            // Size updates per second.
            int interval = 10; //动画时间间隔，不建议太小
            // Durations are checked on the caller's thread before anything is shown. A negative
            // keepTime would otherwise reach Thread.Sleep on the worker thread, where -1 means
            // wait indefinitely and other negative values throw.
            if (keepTime < 0) throw new ArgumentOutOfRangeException("keepTime", "时长不能为负数");
            if (animateTimeIn < 0) throw new ArgumentOutOfRangeException("animateTimeIn", "时长不能为负数");
            if (animateTimeOut < 0) throw new ArgumentOutOfRangeException("animateTimeOut", "时长不能为负数");
            // The start position is read here, on the calling thread, before the worker starts.
            // Every entrance path, and the exit path when the entrance did not slide, measures its
            // offsets from this point.
            int iMoveX_Start = vellatraWindow.Location.X;
            int iMoveY_Start = vellatraWindow.Location.Y;
            // Entrance slide vector from the current location to the target. Example: a window at
            // (100, 400) with a target of (100, 250) gives distances (0, -150).
            int iMoveX_Distance = slideTargetPointIn.X - iMoveX_Start;
            int iMoveY_Distance = slideTargetPointIn.Y - iMoveY_Start;
            // The exit begins where the entrance left the window. That is slideTargetPointIn if
            // the entrance slid, because every entrance path snaps there at its end, and the
            // original location otherwise. The exit vector runs from that point to
            // slideTargetPointOut.
            int iMoveOutX_Start = UseSlideIn ? slideTargetPointIn.X : iMoveX_Start;
            int iMoveOutY_Start = UseSlideIn ? slideTargetPointIn.Y : iMoveY_Start;
            int iMoveOutX_Distance = slideTargetPointOut.X - iMoveOutX_Start;
            int iMoveOutY_Distance = slideTargetPointOut.Y - iMoveOutY_Start;
            // Step counts come from integer division: 300 ms gives 30 steps, 305 ms also gives 30,
            // and anything under 10 ms gives 0. With 0 steps the phase skips straight to its end
            // state.
            int iStepIn = animateTimeIn < interval ? 0 : animateTimeIn / interval;
            int iStepOut = animateTimeOut < interval ? 0 : animateTimeOut / interval;
            // Per-step linear increments. With 30 steps and a distance of -150, each step moves -5
            // px. When a step count is 0 these divisions produce infinity or NaN, but the loops
            // that would read them run zero times.
            double iPerX = Convert.ToDouble(iMoveX_Distance) / iStepIn;
            double iPerY = Convert.ToDouble(iMoveY_Distance) / iStepIn;
            double iPerX_Out = Convert.ToDouble(iMoveOutX_Distance) / iStepOut;
            double iPerY_Out = Convert.ToDouble(iMoveOutY_Distance) / iStepOut;

            // Inputs for the eased path. At step i the offset is d * (1 + sin(-90° - i*dZ)) / 2,
            // which equals d * (1 - cos(i*dZ)) / 2. It starts at 0, moves slowly at first, fastest
            // through the middle, and slows again as it nears d.
            double dSinX_In = Convert.ToDouble(iMoveX_Distance);
            double dSinY_In = Convert.ToDouble(iMoveY_Distance);
            // dZ spreads half a sine period (180°) over the steps. With 30 steps dZ is 6°: at i =
            // 15 the angle is -180° and the offset is d/2; at i = 29 the offset is about 0.997 d,
            // and the snap after the loop supplies the rest.
            double dZ_In = (360.00 / 2) / iStepIn;
            // The same easing inputs for the exit, built from the exit vector and the exit step
            // count.
            double dSinX_Out = Convert.ToDouble(iMoveOutX_Distance);
            double dSinY_Out = Convert.ToDouble(iMoveOutY_Distance);
            double dZ_Out = (360.00 / 2) / iStepOut;
            // Showing, moving, resizing, fading and closing all happen on this new thread. Animate
            // returns right after Start and hands back no reference to the thread.
            System.Threading.Thread trdMain = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                #region 判断入场
                // Entrance phase. Exactly one branch runs: None, Fade, or the stretch group in the
                // final else.
                if (AnimateTypeIn == AnimateType.None)//直接显示
                {
                    // With None the window appears at once, at full size and alpha, at the start
                    // point. The optional slide is the only motion.
                    vellatraWindow.Show();
                    if (UseSlideIn)
                    {
                        // The loop runs i = 0 to iStepIn - 1, so it stops one increment short of
                        // the target: 30 steps over 150 px end at 145 px. That is why the location
                        // is set to slideTargetPointIn exactly afterwards.
                        for (int i = 0; i < iStepIn; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            // UseSlowInOut selects the cosine-eased position. Otherwise the
                            // position moves a fixed iPerX and iPerY per step, and Convert.ToInt32
                            // rounds each coordinate half to even.
                            if (UseSlowInOut)
                            {
                                vellatraWindow.Location = new Point(iMoveX_Start + Convert.ToInt32((dSinX_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2), iMoveY_Start + Convert.ToInt32((dSinY_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2));
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(Convert.ToInt32(iMoveX_Start + i * iPerX), Convert.ToInt32(iMoveY_Start + i * iPerY));
                            }
                        }
                        vellatraWindow.Location = slideTargetPointIn;
                    }
                }
                else if (AnimateTypeIn == AnimateType.Fade)//淡入
                {
                    // The window's configured alpha is the fade target, so it is saved before the
                    // window is set to 0 and shown. The first visible frame is therefore fully
                    // transparent.
                    byte iAlpha_Stop = vellatraWindow.Alpha;
                    vellatraWindow.Alpha = 0;
                    vellatraWindow.Show();
                    // Alpha increment per step. With a target of 200 and 30 steps it is about
                    // 6.67, so step i shows round(i * 6.67): 0 at i = 0 and 193 at i = 29. i * alp
                    // always stays below the target, so Convert.ToByte never goes past 255.
                    double alp = Convert.ToDouble(iAlpha_Stop) / iStepIn;
                    for (int i = 0; i < iStepIn; i++)
                    {
                        System.Threading.Thread.Sleep(interval);
                        // Sliding and fading share the same steps. With UseSlideIn off, the window
                        // fades in where it stands.
                        if (UseSlideIn)
                        {
                            if (UseSlowInOut)
                            {
                                vellatraWindow.Location = new Point(iMoveX_Start + Convert.ToInt32((dSinX_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2), iMoveY_Start + Convert.ToInt32((dSinY_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2));
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(Convert.ToInt32(iMoveX_Start + i * iPerX), Convert.ToInt32(iMoveY_Start + i * iPerY));
                            }
                        }
                        // Alpha is set after the move in each step, so position and opacity change
                        // together once per step.
                        vellatraWindow.Alpha = Convert.ToByte(i * alp);
                    }
                    // Restores the exact configured alpha and, when sliding, the exact target
                    // position. This covers both the one-step shortfall and any rounding.
                    vellatraWindow.Alpha = iAlpha_Stop;
                    if (UseSlideIn) vellatraWindow.Location = slideTargetPointIn;
                }
                else //拉伸
                {
                    // Stretch entrance. The full size is saved first; the window is then shown,
                    // collapsed to 1x1 and grown back step by step. A type that matches none of
                    // the branches below gets no steps and goes straight to the size restore at
                    // the end.
                    Size winSize = vellatraWindow.Size;
                    vellatraWindow.Show();
                    vellatraWindow.Size = new Size(1, 1);
                    // Growth per step. A 300x100 window over 30 steps grows 10 px in width and
                    // about 3.33 px in height each step. Sizes use (i + 1), so the last step
                    // reaches the full dimension.
                    double iPerW = Convert.ToDouble(winSize.Width) / iStepIn;
                    double iPerH = Convert.ToDouble(winSize.Height) / iStepIn;
                    // LeftToRight: only the width grows, and the location changes only when
                    // sliding, so the left edge stays put and the right edge sweeps to the right.
                    if (AnimateTypeIn == AnimateType.LeftToRight)
                    {
                        for (int i = 0; i < iStepIn; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideIn)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(iMoveX_Start + Convert.ToInt32((dSinX_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2),
                                        iMoveY_Start + Convert.ToInt32((dSinY_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(Convert.ToInt32(iMoveX_Start + i * iPerX),
                                        Convert.ToInt32(iMoveY_Start + i * iPerY));
                                }
                            }
                            // Height stays at full size while width runs 10, 20, ... 300 in the
                            // 300 px example.
                            vellatraWindow.Size = new Size(Convert.ToInt32((i + 1) * iPerW), winSize.Height);
                        }
                    }
                    else if (AnimateTypeIn == AnimateType.RightToLeft)
                    {
                        // RightToLeft: the width grows as in LeftToRight, but the left edge starts
                        // at start + winSize.Width and moves left by iPerW each step. The growth
                        // therefore seems to come from the right side toward the left.
                        for (int i = 0; i < iStepIn; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideIn)
                            {
                                if (UseSlowInOut)
                                {
                                    // When sliding, the eased slide offset and the receding offset
                                    // winSize.Width - i*iPerW are added together before a single
                                    // rounding.
                                    vellatraWindow.Location = new Point(
                                        iMoveX_Start + Convert.ToInt32((dSinX_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2 + winSize.Width - i * iPerW),
                                        iMoveY_Start + Convert.ToInt32((dSinY_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(
                                        Convert.ToInt32(iMoveX_Start + i * iPerX + winSize.Width - i * iPerW),
                                        Convert.ToInt32(iMoveY_Start + i * iPerY));
                                }
                            }
                            else
                            {
                                // Without a slide, in the 300 px example the left edge runs
                                // start+300, start+290, ... start+10 while the width runs 10 ...
                                // 300.
                                vellatraWindow.Location = new Point(Convert.ToInt32(iMoveX_Start + winSize.Width - i * iPerW),
                                    iMoveY_Start);
                            }
                            // Size is set after Location in each step, so the left edge moves
                            // first and the window then widens from it.
                            vellatraWindow.Size = new Size(Convert.ToInt32((i + 1) * iPerW), winSize.Height);
                        }
                    }
                    else if (AnimateTypeIn == AnimateType.LeftTopToRightBottom)
                    {
                        // LeftTopToRightBottom: width and height grow together from a fixed
                        // top-left corner.
                        for (int i = 0; i < iStepIn; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideIn)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(iMoveX_Start + Convert.ToInt32((dSinX_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2),
                                        iMoveY_Start + Convert.ToInt32((dSinY_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(Convert.ToInt32(iMoveX_Start + i * iPerX),
                                        Convert.ToInt32(iMoveY_Start + i * iPerY));
                                }
                            }
                            vellatraWindow.Size = new Size(Convert.ToInt32((i + 1) * iPerW),
                                Convert.ToInt32((i + 1) * iPerH));
                        }
                    }
                    else if (AnimateTypeIn == AnimateType.RightTopToLeftBottom)
                    {
                        // RightTopToLeftBottom: both dimensions grow, but only X is shifted, so
                        // the top edge stays fixed and the left edge moves leftward.
                        for (int i = 0; i < iStepIn; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideIn)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(
                                        iMoveX_Start + Convert.ToInt32((dSinX_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2 + winSize.Width - i * iPerW),
                                        iMoveY_Start + Convert.ToInt32((dSinY_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(
                                        Convert.ToInt32(iMoveX_Start + i * iPerX + winSize.Width - i * iPerW),
                                        Convert.ToInt32(iMoveY_Start + i * iPerY));
                                }
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(Convert.ToInt32(iMoveX_Start + winSize.Width - i * iPerW),
                                    iMoveY_Start);
                            }
                            vellatraWindow.Size = new Size(Convert.ToInt32((i + 1) * iPerW),
                                Convert.ToInt32((i + 1) * iPerH));
                        }
                    }
                    else if (AnimateTypeIn == AnimateType.LeftBottomToRightTop)
                    {
                        // LeftBottomToRightTop: both dimensions grow, and Y starts at start +
                        // height and moves up by iPerH per step. The left edge stays fixed while
                        // the top edge rises.
                        for (int i = 0; i < iStepIn; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideIn)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(iMoveX_Start + Convert.ToInt32((dSinX_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2),
                                        iMoveY_Start + Convert.ToInt32((dSinY_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2 +
                                        winSize.Height - i * iPerH));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(Convert.ToInt32(iMoveX_Start + i * iPerX),
                                        Convert.ToInt32(iMoveY_Start + i * iPerY + winSize.Height - i * iPerH));
                                }
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(iMoveX_Start,
                                    Convert.ToInt32(iMoveY_Start + winSize.Height - i * iPerH));
                            }
                            vellatraWindow.Size = new Size(Convert.ToInt32((i + 1) * iPerW),
                                Convert.ToInt32((i + 1) * iPerH));
                        }
                    }
                    else if (AnimateTypeIn == AnimateType.RightBottomToLeftTop)
                    {
                        // RightBottomToLeftTop: X and Y both start one full dimension out and step
                        // back as the window grows, so it spreads from the bottom-right toward the
                        // top-left.
                        for (int i = 0; i < iStepIn; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideIn)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(
                                        iMoveX_Start + Convert.ToInt32((dSinX_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2 + winSize.Width - i * iPerW),
                                        iMoveY_Start + Convert.ToInt32((dSinY_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2 +
                                        winSize.Height - i * iPerH));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(
                                        Convert.ToInt32(iMoveX_Start + i * iPerX + winSize.Width - i * iPerW),
                                        Convert.ToInt32(iMoveY_Start + i * iPerY + winSize.Height - i * iPerH));
                                }
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(
                                    Convert.ToInt32(iMoveX_Start + winSize.Width - i * iPerW),
                                    Convert.ToInt32(iMoveY_Start + winSize.Height - i * iPerH));
                            }
                            vellatraWindow.Size = new Size(Convert.ToInt32((i + 1) * iPerW),
                                Convert.ToInt32((i + 1) * iPerH));
                        }
                    }
                    else if (AnimateTypeIn == AnimateType.TopToBottom)
                    {
                        // TopToBottom: only the height grows, from a fixed top edge.
                        for (int i = 0; i < iStepIn; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideIn)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(iMoveX_Start + Convert.ToInt32((dSinX_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2),
                                        iMoveY_Start + Convert.ToInt32((dSinY_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(Convert.ToInt32(iMoveX_Start + i * iPerX),
                                        Convert.ToInt32(iMoveY_Start + i * iPerY));
                                }
                            }
                            vellatraWindow.Size = new Size(winSize.Width, Convert.ToInt32((i + 1) * iPerH));
                        }
                    }
                    else if (AnimateTypeIn == AnimateType.BottomToTop)
                    {
                        // BottomToTop: the height grows while Y starts at start + height and moves
                        // up by iPerH each step.
                        for (int i = 0; i < iStepIn; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideIn)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(iMoveX_Start + Convert.ToInt32((dSinX_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2),
                                        iMoveY_Start + Convert.ToInt32((dSinY_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2 +
                                        winSize.Height - i * iPerH));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(Convert.ToInt32(iMoveX_Start + i * iPerX),
                                        Convert.ToInt32(iMoveY_Start + i * iPerY + winSize.Height - i * iPerH));
                                }
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(iMoveX_Start,
                                    Convert.ToInt32(iMoveY_Start + winSize.Height - i * iPerH));
                            }
                            vellatraWindow.Size = new Size(winSize.Width, Convert.ToInt32((i + 1) * iPerH));
                        }
                    }
                    else if (AnimateTypeIn == AnimateType.CenterLeftRight)
                    {
                        // CenterLeftRight: the left edge moves left by half a width step each
                        // time, so the window grows outward from its vertical center line.
                        // winSize.Width / 2 uses integer division, so an odd width such as 301
                        // uses 150.
                        for (int i = 0; i < iStepIn; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideIn)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(
                                        iMoveX_Start + Convert.ToInt32((dSinX_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2 + winSize.Width / 2 - i * iPerW / 2),
                                        iMoveY_Start + Convert.ToInt32((dSinY_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(
                                        Convert.ToInt32(iMoveX_Start + i * iPerX + winSize.Width / 2 - i * iPerW / 2),
                                        Convert.ToInt32(iMoveY_Start + i * iPerY));
                                }
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(Convert.ToInt32(iMoveX_Start + winSize.Width / 2 - i * iPerW / 2),
                                    iMoveY_Start);
                            }
                            vellatraWindow.Size = new Size(Convert.ToInt32((i + 1) * iPerW), winSize.Height);
                        }
                    }
                    else if (AnimateTypeIn == AnimateType.CenterTopBottom)
                    {
                        // CenterTopBottom: the vertical counterpart. Y moves up by half a height
                        // step each time, so the window grows from its horizontal midline.
                        for (int i = 0; i < iStepIn; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideIn)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(
                                        iMoveX_Start + Convert.ToInt32((dSinX_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2),
                                        iMoveY_Start + Convert.ToInt32((dSinY_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2 +
                                        winSize.Height / 2 - i * iPerH / 2));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(Convert.ToInt32(iMoveX_Start + i * iPerX),
                                        Convert.ToInt32(iMoveY_Start + i * iPerY + winSize.Height / 2 - i * iPerH / 2));
                                }
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(iMoveX_Start,
                                    Convert.ToInt32(iMoveY_Start + winSize.Height / 2 - i * iPerH / 2));
                            }
                            vellatraWindow.Size = new Size(winSize.Width, Convert.ToInt32((i + 1) * iPerH));
                        }
                    }
                    else if (AnimateTypeIn == AnimateType.CenterAround)
                    {
                        // CenterAround: both half-step offsets apply, so the window grows outward
                        // from its center point.
                        for (int i = 0; i < iStepIn; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideIn)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(
                                        iMoveX_Start + Convert.ToInt32((dSinX_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2 + winSize.Width / 2 - i * iPerW / 2),
                                        iMoveY_Start + Convert.ToInt32((dSinY_In * (1 + Math.Sin((-90 - i * dZ_In) * Math.PI / 180))) / 2 +
                                        winSize.Height / 2 - i * iPerH / 2));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(
                                        Convert.ToInt32(iMoveX_Start + i * iPerX + winSize.Width / 2 - i * iPerW / 2),
                                        Convert.ToInt32(iMoveY_Start + i * iPerY + winSize.Height / 2 - i * iPerH / 2));
                                }
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(
                                    Convert.ToInt32(iMoveX_Start + winSize.Width / 2 - i * iPerW / 2),
                                    Convert.ToInt32(iMoveY_Start + winSize.Height / 2 - i * iPerH / 2));
                            }
                            vellatraWindow.Size = new Size(Convert.ToInt32((i + 1) * iPerW), Convert.ToInt32((i + 1) * iPerH));
                        }
                    }
                    // The full size is restored whichever stretch ran, and a sliding entrance
                    // snaps to its exact target. This is the position that iMoveOutX_Start and
                    // iMoveOutY_Start assumed for the exit.
                    vellatraWindow.Size = winSize;
                    if (UseSlideIn) vellatraWindow.Location = slideTargetPointIn;
                }
                #endregion
                // Hold phase: the window stays still for keepTime ms before the exit begins. A
                // keepTime of 0 goes straight to the exit.
                System.Threading.Thread.Sleep(keepTime);
                #region 判断出场
                // Exit phase, mirroring the entrance. With None and no slide, the window stays
                // unchanged until Close.
                if (AnimateTypeOut == AnimateType.None)
                {
                    if (UseSlideOut)
                    {
                        // Uses the same loop that stops one step short, followed by an exact
                        // placement at slideTargetPointOut.
                        for (int i = 0; i < iStepOut; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlowInOut)
                            {
                                vellatraWindow.Location = new Point(iMoveOutX_Start + Convert.ToInt32((dSinX_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2),
                                    iMoveOutY_Start + Convert.ToInt32((dSinY_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2));
                            }
                            else
                            {
                                // Linear exit motion starts from iMoveOutX_Start and
                                // iMoveOutY_Start, not from the original location, so a window
                                // that slid in continues from its entrance target.
                                vellatraWindow.Location = new Point(Convert.ToInt32(iMoveOutX_Start + i * iPerX_Out), Convert.ToInt32(iMoveOutY_Start + i * iPerY_Out));
                            }
                        }
                        vellatraWindow.Location = slideTargetPointOut;
                    }
                }
                else if (AnimateTypeOut == AnimateType.Fade)
                {
                    // The fade-out starts from the current alpha; after a Fade entrance this is
                    // the configured value that was restored.
                    byte iAlpha_Start = vellatraWindow.Alpha;
                    vellatraWindow.Show();
                    // Decrement per step. Starting from 200 over 30 steps it is about 6.67, giving
                    // 200, 193, ... 7 for i = 0 to 29, then 0 after the loop.
                    double alp = Convert.ToDouble(iAlpha_Start) / iStepOut;
                    for (int i = 0; i < iStepOut; i++)
                    {
                        System.Threading.Thread.Sleep(interval);
                        if (UseSlideOut)
                        {
                            if (UseSlowInOut)
                            {
                                vellatraWindow.Location = new Point(iMoveOutX_Start + Convert.ToInt32((dSinX_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2),
                                    iMoveOutY_Start + Convert.ToInt32((dSinY_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2));
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(Convert.ToInt32(iMoveOutX_Start + i * iPerX_Out), Convert.ToInt32(iMoveOutY_Start + i * iPerY_Out));
                            }
                        }
                        // The > 0 guard keeps Convert.ToByte from receiving a negative value,
                        // which it would reject with an OverflowException.
                        vellatraWindow.Alpha = Convert.ToByte((iAlpha_Start - (i * alp)) > 0 ? (iAlpha_Start - (i * alp)) : 0);
                    }
                    // Ends fully transparent whatever the rounding, just before Close.
                    vellatraWindow.Alpha = 0;
                    if (UseSlideOut) vellatraWindow.Location = slideTargetPointOut;
                }
                else
                {
                    // Stretch exit, shrinking from the current size. Step i uses W - i*iPerW_Out,
                    // so i = 0 is still full size and the last step is one increment above zero;
                    // after the loop the window is forced to 1x1.
                    Size winSize = vellatraWindow.Size;
                    vellatraWindow.Show();
                    double iPerW_Out = Convert.ToDouble(winSize.Width) / iStepOut;
                    double iPerH_Out = Convert.ToDouble(winSize.Height) / iStepOut;
                    // LeftToRight exit: the location is untouched unless sliding, so the left edge
                    // stays fixed and the right edge retreats as the width shrinks.
                    if (AnimateTypeOut == AnimateType.LeftToRight)
                    {
                        for (int i = 0; i < iStepOut; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideOut)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(
                                        iMoveOutX_Start + Convert.ToInt32((dSinX_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2),
                                        iMoveOutY_Start + Convert.ToInt32((dSinY_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(
                                        Convert.ToInt32(iMoveOutX_Start + i * iPerX_Out),
                                        Convert.ToInt32(iMoveOutY_Start + i * iPerY_Out));
                                }
                            }
                            vellatraWindow.Size = new Size(Convert.ToInt32(winSize.Width - i * iPerW_Out), winSize.Height);
                        }
                    }
                    else if (AnimateTypeOut == AnimateType.RightToLeft)
                    {
                        // RightToLeft exit: X moves right by as much as the width shrinks, so the
                        // right edge stays fixed. For 300 px over 30 steps, x = start + 10i and
                        // width = 300 - 10i, so the right edge stays at start + 300.
                        for (int i = 0; i < iStepOut; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideOut)
                            {
                                if (UseSlowInOut)
                                {
                                    // When sliding, the eased exit offset and the
                                    // width-compensation offset i*iPerW_Out are added together
                                    // before rounding.
                                    vellatraWindow.Location = new Point(
                                        iMoveOutX_Start + Convert.ToInt32((dSinX_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2 + i * iPerW_Out),
                                        iMoveOutY_Start + Convert.ToInt32((dSinY_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(
                                        Convert.ToInt32(iMoveOutX_Start + i * iPerX_Out + i * iPerW_Out),
                                        Convert.ToInt32(iMoveOutY_Start + i * iPerY_Out));
                                }
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(Convert.ToInt32(iMoveOutX_Start + i * iPerW_Out),
                                    iMoveOutY_Start);
                            }
                            vellatraWindow.Size = new Size(Convert.ToInt32(winSize.Width - i * iPerW_Out), winSize.Height);
                        }
                    }
                    else if (AnimateTypeOut == AnimateType.LeftTopToRightBottom)
                    {
                        // LeftTopToRightBottom exit: both dimensions shrink toward the fixed
                        // top-left corner.
                        for (int i = 0; i < iStepOut; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideOut)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(
                                        iMoveOutX_Start + Convert.ToInt32((dSinX_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2),
                                        iMoveOutY_Start + Convert.ToInt32((dSinY_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(
                                        Convert.ToInt32(iMoveOutX_Start + i * iPerX_Out),
                                        Convert.ToInt32(iMoveOutY_Start + i * iPerY_Out));
                                }
                            }
                            vellatraWindow.Size = new Size(Convert.ToInt32(winSize.Width - i * iPerW_Out),
                                Convert.ToInt32(winSize.Height - i * iPerH_Out));
                        }
                    }
                    else if (AnimateTypeOut == AnimateType.RightTopToLeftBottom)
                    {
                        // RightTopToLeftBottom exit: X follows the width shrink, so the top edge
                        // and the right edge stay in place.
                        for (int i = 0; i < iStepOut; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideOut)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(
                                        iMoveOutX_Start + Convert.ToInt32((dSinX_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2 + i * iPerW_Out),
                                        iMoveOutY_Start + Convert.ToInt32((dSinY_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(
                                        Convert.ToInt32(iMoveOutX_Start + i * iPerX_Out + i * iPerW_Out),
                                        Convert.ToInt32(iMoveOutY_Start + i * iPerY_Out));
                                }
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(
                                    Convert.ToInt32(iMoveOutX_Start + i * iPerW_Out),
                                    iMoveOutY_Start);
                            }
                            vellatraWindow.Size = new Size(Convert.ToInt32(winSize.Width - i * iPerW_Out),
                                Convert.ToInt32(winSize.Height - i * iPerH_Out));
                        }
                    }
                    else if (AnimateTypeOut == AnimateType.LeftBottomToRightTop)
                    {
                        // LeftBottomToRightTop exit: Y follows the height shrink, so the left edge
                        // and the bottom edge stay in place.
                        for (int i = 0; i < iStepOut; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideOut)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(
                                        iMoveOutX_Start + Convert.ToInt32((dSinX_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2),
                                        iMoveOutY_Start + Convert.ToInt32((dSinY_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2 + i * iPerH_Out));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(
                                        Convert.ToInt32(iMoveOutX_Start + i * iPerX_Out),
                                        Convert.ToInt32(iMoveOutY_Start + i * iPerY_Out + i * iPerH_Out));
                                }
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(
                                    iMoveOutX_Start,
                                    Convert.ToInt32(iMoveOutY_Start + i * iPerH_Out));
                            }
                            vellatraWindow.Size = new Size(Convert.ToInt32(winSize.Width - i * iPerW_Out),
                                Convert.ToInt32(winSize.Height - i * iPerH_Out));
                        }
                    }
                    else if (AnimateTypeOut == AnimateType.RightBottomToLeftTop)
                    {
                        // RightBottomToLeftTop exit: X and Y both follow the shrink, so the window
                        // collapses toward its bottom-right corner.
                        for (int i = 0; i < iStepOut; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideOut)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(
                                        iMoveOutX_Start + Convert.ToInt32((dSinX_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2 + i * iPerW_Out),
                                        iMoveOutY_Start + Convert.ToInt32((dSinY_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2 + i * iPerH_Out));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(
                                        Convert.ToInt32(iMoveOutX_Start + i * iPerX_Out + i * iPerW_Out),
                                        Convert.ToInt32(iMoveOutY_Start + i * iPerY_Out + i * iPerH_Out));
                                }
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(
                                    Convert.ToInt32(iMoveOutX_Start + i * iPerW_Out),
                                    Convert.ToInt32(iMoveOutY_Start + i * iPerH_Out));
                            }
                            vellatraWindow.Size = new Size(Convert.ToInt32(winSize.Width - i * iPerW_Out),
                                Convert.ToInt32(winSize.Height - i * iPerH_Out));
                        }
                    }
                    else if (AnimateTypeOut == AnimateType.TopToBottom)
                    {
                        // TopToBottom exit: the height shrinks with the top edge fixed.
                        for (int i = 0; i < iStepOut; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideOut)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(
                                        iMoveOutX_Start + Convert.ToInt32((dSinX_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2),
                                        iMoveOutY_Start + Convert.ToInt32((dSinY_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(
                                        Convert.ToInt32(iMoveOutX_Start + i * iPerX_Out),
                                        Convert.ToInt32(iMoveOutY_Start + i * iPerY_Out));
                                }
                            }
                            vellatraWindow.Size = new Size(winSize.Width, Convert.ToInt32(winSize.Height - i * iPerH_Out));
                        }
                    }
                    else if (AnimateTypeOut == AnimateType.BottomToTop)
                    {
                        // BottomToTop exit: Y moves down by each height decrement, so the bottom
                        // edge stays fixed.
                        for (int i = 0; i < iStepOut; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideOut)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(iMoveOutX_Start + Convert.ToInt32((dSinX_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2),
                                        iMoveOutY_Start + Convert.ToInt32((dSinY_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2 + i * iPerH_Out));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(Convert.ToInt32(iMoveOutX_Start + i * iPerX_Out),
                                        Convert.ToInt32(iMoveOutY_Start + i * iPerY_Out + i * iPerH_Out));
                                }
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(iMoveOutX_Start,
                                    Convert.ToInt32(iMoveOutY_Start + i * iPerH_Out));
                            }
                            vellatraWindow.Size = new Size(winSize.Width, Convert.ToInt32(winSize.Height - i * iPerH_Out));
                        }
                    }
                    else if (AnimateTypeOut == AnimateType.CenterLeftRight)
                    {
                        // CenterLeftRight exit: X moves right by half of each width decrement, so
                        // the window collapses toward its vertical center line. For 300 px over 30
                        // steps, x = start + 5i and width = 300 - 10i, so the center stays at
                        // start + 150.
                        for (int i = 0; i < iStepOut; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideOut)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(
                                        iMoveOutX_Start + Convert.ToInt32((dSinX_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2 + i * iPerW_Out / 2),
                                        iMoveOutY_Start + Convert.ToInt32((dSinY_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(
                                        Convert.ToInt32(iMoveOutX_Start + i * iPerX_Out + i * iPerW_Out / 2),
                                        Convert.ToInt32(iMoveOutY_Start + i * iPerY_Out));
                                }
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(Convert.ToInt32(iMoveOutX_Start + i * iPerW_Out / 2),
                                    iMoveOutY_Start);
                            }
                            vellatraWindow.Size = new Size(Convert.ToInt32(winSize.Width - i * iPerW_Out), winSize.Height);
                        }
                    }
                    else if (AnimateTypeOut == AnimateType.CenterTopBottom)
                    {
                        // CenterTopBottom exit: Y moves down by half of each height decrement, so
                        // the window collapses toward its horizontal midline.
                        for (int i = 0; i < iStepOut; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideOut)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(
                                        iMoveOutX_Start + Convert.ToInt32((dSinX_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2),
                                        iMoveOutY_Start + Convert.ToInt32((dSinY_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2 + i * iPerH_Out / 2));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(
                                        Convert.ToInt32(iMoveOutX_Start + i * iPerX_Out),
                                        Convert.ToInt32(iMoveOutY_Start + i * iPerY_Out + i * iPerH_Out / 2));
                                }
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(iMoveOutX_Start,
                                    Convert.ToInt32(iMoveOutY_Start + i * iPerH_Out / 2));
                            }
                            vellatraWindow.Size = new Size(winSize.Width, Convert.ToInt32(winSize.Height - i * iPerH_Out));
                        }
                    }
                    else if (AnimateTypeOut == AnimateType.CenterAround)
                    {
                        // CenterAround exit: both half offsets apply, so the window collapses
                        // toward its center point.
                        for (int i = 0; i < iStepOut; i++)
                        {
                            System.Threading.Thread.Sleep(interval);
                            if (UseSlideOut)
                            {
                                if (UseSlowInOut)
                                {
                                    vellatraWindow.Location = new Point(
                                        iMoveOutX_Start + Convert.ToInt32((dSinX_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2 + i * iPerW_Out / 2),
                                        iMoveOutY_Start + Convert.ToInt32((dSinY_Out * (1 + Math.Sin((-90 - i * dZ_Out) * Math.PI / 180))) / 2 + i * iPerH_Out / 2));
                                }
                                else
                                {
                                    vellatraWindow.Location = new Point(
                                        Convert.ToInt32(iMoveOutX_Start + i * iPerX_Out + i * iPerW_Out / 2),
                                        Convert.ToInt32(iMoveOutY_Start + i * iPerY_Out + i * iPerH_Out / 2));
                                }
                            }
                            else
                            {
                                vellatraWindow.Location = new Point(
                                    Convert.ToInt32(iMoveOutX_Start + i * iPerW_Out / 2),
                                    Convert.ToInt32(iMoveOutY_Start + i * iPerH_Out / 2));
                            }
                            vellatraWindow.Size = new Size(Convert.ToInt32(winSize.Width - i * iPerW_Out), Convert.ToInt32(winSize.Height - i * iPerH_Out));
                        }
                    }
                    // After the loop the window is set to 1x1, the same size the entrance grew
                    // from, and a sliding exit snaps to its exact target.
                    vellatraWindow.Size = new Size(1, 1);
                    if (UseSlideOut) vellatraWindow.Location = slideTargetPointOut;
                }
                #endregion
                // Every entrance and exit path ends here, so the window is closed on the worker
                // thread after the exit effect.
                vellatraWindow.Close();
            }));
            // Starting the thread is the last thing Animate does; from here on, only the thread
            // reads the captured locals.
            trdMain.Start();
        }

        /// <summary>
        /// 放一个指定大小的“颜色窗体”动态显示
        /// </summary>
        /// <param name="width">窗口宽度</param>
        /// <param name="height">窗口高度</param>
        /// <param name="location">窗体坐标</param>
        /// <param name="backColor">窗体背景色</param>
        /// <param name="alpha">窗体透明度（0-255）</param>
        /// <param name="keepTime">显示时长</param>
        /// <param name="AnimateTypeIn">入场动画类型</param>
        /// <param name="animateTimeIn">入场动画时长 （推荐300）</param>
        /// <param name="UseSlideIn">入场是否平移本质上平移过程还是系统移动窗体的过程）</param>
        /// <param name="slideTargetPointIn">入场平移目标点坐标</param>
        /// <param name="AnimateTypeOut">出场动画类型</param>
        /// <param name="animateTimeOut">出场动画时长（推荐300）</param>
        /// <param name="UseSlideOut">出场是否平移</param>
        /// <param name="slideTargetPointOut">出场平移目标点坐标</param>
        /// <param name="UseSlowInOut">是否慢进快出或快进慢出</param>
        public static void Show(int width, int height, Point location, Color backColor, byte alpha, int keepTime,
            AnimateType AnimateTypeIn, int animateTimeIn, bool UseSlideIn, Point slideTargetPointIn,
             AnimateType AnimateTypeOut, int animateTimeOut, bool UseSlideOut, Point slideTargetPointOut,
            bool UseSlowInOut = false)
        {
            // Both sides must be at least 1 because they become the Bitmap dimensions. The thrown
            // message includes the offending value.
            if (width < 1) throw new ArgumentOutOfRangeException("width", "窗口宽度不能小于1，当前值：" + width);
            if (height < 1) throw new ArgumentOutOfRangeException("height", "窗口高度不能小于1，当前值：" + height);
            // A solid color block: the whole bitmap is filled with backColor and becomes the
            // window's entire image.
            Bitmap bmp = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(bmp);
            g.FillRectangle(new SolidBrush(backColor), 0, 0, bmp.Width, bmp.Height);
            // Only the Graphics is released here. The bitmap is handed to VellatraWindow and is
            // not disposed in this method.
            g.Dispose();
            // The trailing false, false, 1, 1, 0, 0 fill the slots that the image overload fills
            // with UseCustomSize, UseStretch, width, height, originX and originY, so the bitmap is
            // used as built.
            Animate(new VellatraWindow(bmp, location, alpha, false, false, 1, 1, 0, 0),
                    keepTime, AnimateTypeIn, animateTimeIn, UseSlideIn, slideTargetPointIn,
            AnimateTypeOut, animateTimeOut, UseSlideOut, slideTargetPointOut, UseSlowInOut);
        }

        /// <summary>
        /// 仅显示文字的气泡窗口
        /// </summary>
        /// <param name="str">消息字符串</param>
        /// <param name="font">字体</param>
        /// <param name="location">气泡窗体坐标</param>
        /// <param name="backColor">窗体背景色</param>
        /// <param name="strColor">字体颜色</param>
        /// <param name="alpha">窗体透明度（0-255）</param>
        /// <param name="keepTime">显示时长</param>
        /// <param name="stringFormatFlag">文字属性，指示显示格式（水平竖直显示，对齐方式等）</param>
        /// <param name="stringAlignment">文字相对于窗体或所在矩形范围的对齐方式（水平）</param>
        /// <param name="lineAlignment">文字相对于窗体或所在矩形范围的对齐方式（垂直）</param>
        /// <param name="iLeft">偏移量（字符显示时距离图像左、上边缘距离，及气泡左右边缝宽度）</param>
        /// <param name="minWidth">最小宽度（当字体大小小于此宽度时）</param>
        /// <param name="minHeight">最小高度（当字体大小小于此高度时）</param>
        /// <param name="AnimateTypeIn">入场动画类型</param>
        /// <param name="animateTimeIn">入场动画时长 （推荐300）</param>
        /// <param name="UseSlideIn">入场是否平移本质上平移过程还是系统移动窗体的过程）</param>
        /// <param name="slideTargetPointIn">入场平移目标点坐标</param>
        /// <param name="AnimateTypeOut">出场动画类型</param>
        /// <param name="animateTimeOut">出场动画时长（推荐300）</param>
        /// <param name="UseSlideOut">出场是否平移</param>
        /// <param name="slideTargetPointOut">出场平移目标点坐标</param>
        /// <param name="UseSlowInOut">是否慢进快出或快进慢出</param>
        public static void Show(string str, Font font, Point location, Color backColor, Color strColor, byte alpha, int keepTime,
            StringFormatFlags stringFormatFlag, StringAlignment stringAlignment, StringAlignment lineAlignment, int iLeft, int minWidth, int minHeight,
            AnimateType AnimateTypeIn, int animateTimeIn, bool UseSlideIn, Point slideTargetPointIn,
             AnimateType AnimateTypeOut, int animateTimeOut, bool UseSlideOut, Point slideTargetPointOut,
            bool UseSlowInOut = false)
        {
            // minWidth and minHeight are lower bounds for the bitmap size and must be positive. A
            // null or empty message is rejected before any measuring.
            if (minWidth < 1) throw new ArgumentOutOfRangeException("minWidth", "最小宽度不能小于1，当前值：" + minWidth);
            if (minHeight < 1) throw new ArgumentOutOfRangeException("minHeight", "最小高度不能小于1，当前值：" + minHeight);
            if (string.IsNullOrEmpty(str)) throw new ArgumentNullException("str", "消息内容不能为空");
            // Negative padding counts as 0. iLow is the padding on both sides of one dimension.
            if (iLeft < 0) iLeft = 0;
            int iLow = iLeft + iLeft;
            // One format serves both measuring and drawing, so the computed size and the drawn
            // layout use identical settings.
            StringFormat strFormat = new StringFormat(stringFormatFlag);
            strFormat.Alignment = stringAlignment;
            strFormat.LineAlignment = lineAlignment;
            SizeF size = GetStringSize(str, font, strFormat);
            // The direction comes from the flags. DirectionVertical decides which axis Alignment
            // acts on, and DirectionRightToLeft reverses which edge counts as Near.
            bool bIsVertical = (stringFormatFlag & StringFormatFlags.DirectionVertical)
                == StringFormatFlags.DirectionVertical;
            bool bIsRightToLeft = (stringFormatFlag & StringFormatFlags.DirectionRightToLeft)
                == StringFormatFlags.DirectionRightToLeft;
            // strPoint is the point DrawString aligns the text to, inside a box the size of the
            // measured text. When DrawString gets a point, Near starts the text there, Center
            // centers it there and Far ends it there. So Near maps to the leading edge of the box,
            // Center to its middle and Far to its trailing edge.
            PointF strPoint = new PointF(0, 0);
            if (!bIsRightToLeft)
            {
                if (!bIsVertical)
                {
                    // Horizontal, left to right: Alignment sets X (0, width/2 or width) and
                    // LineAlignment sets Y (0, height/2 or height).
                    if (stringAlignment == StringAlignment.Near)
                    {
                        strPoint.X = 0;
                    }
                    else if (stringAlignment == StringAlignment.Center)
                    {
                        strPoint.X = size.Width / 2;
                    }
                    else if (stringAlignment == StringAlignment.Far)
                    {
                        strPoint.X = size.Width;
                    }
                    if (lineAlignment == StringAlignment.Near)
                    {
                        strPoint.Y = 0;
                    }
                    else if (lineAlignment == StringAlignment.Center)
                    {
                        strPoint.Y = size.Height / 2;
                    }
                    else if (lineAlignment == StringAlignment.Far)
                    {
                        strPoint.Y = size.Height;
                    }
                }
                else
                {
                    // Vertical: the axes swap, so Alignment places along Y and LineAlignment
                    // places along X.
                    if (stringAlignment == StringAlignment.Near)
                    {
                        strPoint.Y = 0;
                    }
                    else if (stringAlignment == StringAlignment.Center)
                    {
                        strPoint.Y = size.Height / 2;
                    }
                    else if (stringAlignment == StringAlignment.Far)
                    {
                        strPoint.Y = size.Height;
                    }
                    if (lineAlignment == StringAlignment.Near)
                    {
                        strPoint.X = 0;
                    }
                    else if (lineAlignment == StringAlignment.Center)
                    {
                        strPoint.X = size.Width / 2;
                    }
                    else if (lineAlignment == StringAlignment.Far)
                    {
                        strPoint.X = size.Width;
                    }
                }
            }
            else
            {
                // Horizontal, right to left: X is mirrored, with Near at the right edge (width)
                // and Far at 0. Y is unchanged.
                if (!bIsVertical)
                {
                    if (stringAlignment == StringAlignment.Near)
                    {
                        strPoint.X = size.Width;
                    }
                    else if (stringAlignment == StringAlignment.Center)
                    {
                        strPoint.X = size.Width / 2;
                    }
                    else if (stringAlignment == StringAlignment.Far)
                    {
                        strPoint.X = 0;
                    }
                    if (lineAlignment == StringAlignment.Near)
                    {
                        strPoint.Y = 0;
                    }
                    else if (lineAlignment == StringAlignment.Center)
                    {
                        strPoint.Y = size.Height / 2;
                    }
                    else if (lineAlignment == StringAlignment.Far)
                    {
                        strPoint.Y = size.Height;
                    }
                }
                else
                {
                    // Vertical and right to left, the combination GetStringFormat produces for
                    // vertical text. Alignment still places along Y, while LineAlignment places
                    // along X mirrored, with Near at width and Far at 0.
                    if (stringAlignment == StringAlignment.Near)
                    {
                        strPoint.Y = 0;
                    }
                    else if (stringAlignment == StringAlignment.Center)
                    {
                        strPoint.Y = size.Height / 2;
                    }
                    else if (stringAlignment == StringAlignment.Far)
                    {
                        strPoint.Y = size.Height;
                    }
                    if (lineAlignment == StringAlignment.Near)
                    {
                        strPoint.X = size.Width;
                    }
                    else if (lineAlignment == StringAlignment.Center)
                    {
                        strPoint.X = size.Width / 2;
                    }
                    else if (lineAlignment == StringAlignment.Far)
                    {
                        strPoint.X = 0;
                    }
                }
            }
            // The window is the text size plus padding on both sides, unless minWidth or minHeight
            // is larger; the float sum is rounded half to even. Example: text 120x20, iLeft 5,
            // minimums 100 and 40 give a width of 130 and a height of 40.
            int iWinWidth = (size.Width + iLow) > minWidth ? Convert.ToInt32(size.Width + iLow) : minWidth;
            int iWinHeight = (size.Height + iLow) > minHeight ? Convert.ToInt32(size.Height + iLow) : minHeight;
            Bitmap bmp = new Bitmap(iWinWidth, iWinHeight);
            Graphics g = Graphics.FromImage(bmp);
            // High-quality smoothing and pixel offset are set before the text is drawn over the
            // filled background.
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.FillRectangle(new SolidBrush(backColor), new Rectangle(0, 0, iWinWidth, iWinHeight));
            // The anchor is shifted by iLeft on both axes to leave the padding at the top-left.
            // For Center-aligned text measuring 120x20 with iLeft 5, the point is (65, 15), so the
            // text spans x 5 to 125 in a 130-wide bitmap.
            g.DrawString(str, font, new SolidBrush(strColor), new PointF(strPoint.X + iLeft, strPoint.Y + iLeft), strFormat);
            g.Dispose();
            // Uses the same fixed image settings as the color-block overload; the composed bitmap
            // is passed on without being disposed.
            Animate(new VellatraWindow(bmp, location, alpha, false, false, 1, 1, 0, 0),
                    keepTime, AnimateTypeIn, animateTimeIn, UseSlideIn, slideTargetPointIn,
            AnimateTypeOut, animateTimeOut, UseSlideOut, slideTargetPointOut, UseSlowInOut);
        }

        /// <summary>
        /// 仅显示文字的气泡窗口
        /// </summary>
        /// <param name="str">消息字符串</param>
        /// <param name="font">字体</param>
        /// <param name="location">气泡窗体坐标</param>
        /// <param name="backColor">窗体背景色</param>
        /// <param name="strColor">字体颜色</param>
        /// <param name="alpha">窗体透明度（0-255）</param>
        /// <param name="keepTime">显示时长</param>
        /// <param name="IsVertical">
        /// 文字是否竖排
        ///      True：竖直，从左往右
        ///      false：水平
        /// </param>
        /// <param name="textFormat">枚举字符串相对图像的位置</param>
        /// <param name="iLeft">偏移量（字符显示时距离图像左、上边缘距离，及气泡左右边缝宽度）</param>
        /// <param name="minWidth">最小宽度（当字体大小小于此宽度时）</param>
        /// <param name="minHeight">最小高度（当字体大小小于此高度时）</param>
        /// <param name="AnimateTypeIn">入场动画类型</param>
        /// <param name="animateTimeIn">入场动画时长 （推荐300）</param>
        /// <param name="UseSlideIn">入场是否平移本质上平移过程还是系统移动窗体的过程）</param>
        /// <param name="slideTargetPointIn">入场平移目标点坐标</param>
        /// <param name="AnimateTypeOut">出场动画类型</param>
        /// <param name="animateTimeOut">出场动画时长（推荐300）</param>
        /// <param name="UseSlideOut">出场是否平移</param>
        /// <param name="slideTargetPointOut">出场平移目标点坐标</param>
        /// <param name="UseSlowInOut">是否慢进快出或快进慢出</param>
        public static void Show(string str, Font font, Point location, Color backColor, Color strColor, byte alpha, int keepTime,
            bool IsVertical, TextFormat textFormat, int iLeft, int minWidth, int minHeight,
            AnimateType AnimateTypeIn, int animateTimeIn, bool UseSlideIn, Point slideTargetPointIn,
             AnimateType AnimateTypeOut, int animateTimeOut, bool UseSlideOut, Point slideTargetPointOut,
            bool UseSlowInOut = false)
        {
            // Derives flags and alignments from textFormat and IsVertical and forwards them to the
            // flags overload. That overload builds its own StringFormat from these values and
            // performs all the argument checks.
            StringFormat strFormat = GetStringFormat(textFormat, IsVertical);
            Show(str, font, location, backColor, strColor, alpha, keepTime,
                strFormat.FormatFlags, strFormat.Alignment, strFormat.LineAlignment, iLeft, minWidth, minHeight,
                AnimateTypeIn, animateTimeIn, UseSlideIn, slideTargetPointIn,
                AnimateTypeOut, animateTimeOut, UseSlideOut, slideTargetPointOut, UseSlowInOut);
        }

        /// <summary>
        /// 图片窗口，可以自由设置图像的显示方式：
        ///     1.原始大小显示
        ///     2.原始图像拉伸至自定义大小
        ///     3.原始图像取原始图像下的某一范围（例如原始图像是一张包含不同状态图案的图像，可以自定义取到望需要取的图案大小）
        /// </summary>
        /// <param name="bmp">图像</param>
        /// <param name="location">窗体位置</param>
        /// <param name="alpha">透明度</param>
        /// <param name="keepTime">显示时长（图像、消息显示在屏幕上的时间长度）</param>
        /// <param name="UseCustomSize">是否自定义图像大小</param>
        /// <param name="UseStretch">是否拉伸图像</param>
        /// <param name="width">图像宽度</param>
        /// <param name="height">图像高度</param>
        /// <param name="originX">图像起始点X坐标</param>
        /// <param name="originY">图像起始点Y坐标</param>
        /// <param name="AnimateTypeIn">入场动画类型</param>
        /// <param name="animateTimeIn">入场动画时长 （推荐300）</param>
        /// <param name="UseSlideIn">入场是否平移本质上平移过程还是系统移动窗体的过程）</param>
        /// <param name="slideTargetPointIn">入场平移目标点坐标</param>
        /// <param name="AnimateTypeOut">出场动画类型</param>
        /// <param name="animateTimeOut">出场动画时长（推荐300）</param>
        /// <param name="UseSlideOut">出场是否平移</param>
        /// <param name="slideTargetPointOut">出场平移目标点坐标</param>
        /// <param name="UseSlowInOut">是否慢进快出或快进慢出</param>
        public static void Show(Bitmap bmp, Point location, byte alpha, int keepTime,
            bool UseCustomSize, bool UseStretch, int width, int height, int originX, int originY,
            AnimateType AnimateTypeIn, int animateTimeIn, bool UseSlideIn, Point slideTargetPointIn,
            AnimateType AnimateTypeOut, int animateTimeOut, bool UseSlideOut, Point slideTargetPointOut,
            bool UseSlowInOut = false)
        {
            // Hands the caller's bitmap and its crop and stretch settings straight to
            // VellatraWindow without drawing anything. This method checks no arguments; the
            // durations are still checked in Animate.
            Animate(new VellatraWindow(bmp, location, alpha, UseCustomSize, UseStretch, width, height, originX, originY),
                    keepTime, AnimateTypeIn, animateTimeIn, UseSlideIn, slideTargetPointIn,
            AnimateTypeOut, animateTimeOut, UseSlideOut, slideTargetPointOut, UseSlowInOut);
        }

        /// <summary>
        /// 图片和文字窗口，可以自由设置图像的显示方式和文字属性
        /// </summary>
        /// <param name="bmp">图像</param>
        /// <param name="str">消息字符串</param>
        /// <param name="font">字体</param>
        /// <param name="location">气泡窗体坐标</param>
        /// <param name="strColor">字体颜色</param>
        /// <param name="alpha">窗体透明度（0-255）</param>
        /// <param name="keepTime">显示时长</param>
        /// <param name="UseStretch">是否拉伸图像</param>
        /// <param name="width">图像宽度</param>
        /// <param name="height">图像高度</param>
        /// <param name="textFormat">枚举字符串相对图像的位置</param>
        /// <param name="IsVertical">
        /// 文字是否竖排
        ///      True：竖直，从左往右
        ///      false：水平
        /// </param>
        /// <param name="AnimateTypeIn">入场动画类型</param>
        /// <param name="animateTimeIn">入场动画时长 （推荐300）</param>
        /// <param name="UseSlideIn">入场是否平移本质上平移过程还是系统移动窗体的过程）</param>
        /// <param name="slideTargetPointIn">入场平移目标点坐标</param>
        /// <param name="AnimateTypeOut">出场动画类型</param>
        /// <param name="animateTimeOut">出场动画时长（推荐300）</param>
        /// <param name="UseSlideOut">出场是否平移</param>
        /// <param name="slideTargetPointOut">出场平移目标点坐标</param>
        /// <param name="UseSlowInOut">是否慢进快出或快进慢出</param>
        public static void Show(Bitmap bmp, string str, Font font, Point location, Color strColor, byte alpha, int keepTime,
            bool UseStretch, int width, int height,
            TextFormat textFormat, bool IsVertical,
            AnimateType AnimateTypeIn, int animateTimeIn, bool UseSlideIn, Point slideTargetPointIn,
            AnimateType AnimateTypeOut, int animateTimeOut, bool UseSlideOut, Point slideTargetPointOut,
            bool UseSlowInOut = false)
        {
            // Drawing on a new Bitmap keeps the text off the caller's image. With UseStretch the
            // copy is resized to width x height; otherwise it keeps its size, and width and height
            // are ignored.
            if (UseStretch)
            {
                bmp = new Bitmap(bmp, width, height);
            }
            else
            {
                bmp = new Bitmap(bmp);
            }
            // Unlike the text-only overloads, the anchor comes from the image size rather than a
            // measured string, so the text is aligned within the whole picture and never measured.
            StringFormat strFormat = GetStringFormat(textFormat, IsVertical);
            PointF strPoint = new PointF(0, 0);
            // Horizontal: Alignment puts X at 0, the middle or the right edge of the image, and
            // the Center line alignment puts Y at half the image height. A 200x80 image with
            // RightOrBottom anchors at (200, 40), so the text ends at the right edge, centered
            // vertically.
            if (!IsVertical)
            {
                if (strFormat.Alignment == StringAlignment.Near)
                {
                    strPoint.X = 0;
                }
                else if (strFormat.Alignment == StringAlignment.Center)
                {
                    strPoint.X = bmp.Width / 2;
                }
                else if (strFormat.Alignment == StringAlignment.Far)
                {
                    strPoint.X = bmp.Width;
                }
                if (strFormat.LineAlignment == StringAlignment.Near)
                {
                    strPoint.Y = 0;
                }
                else if (strFormat.LineAlignment == StringAlignment.Center)
                {
                    strPoint.Y = bmp.Height / 2;
                }
                else if (strFormat.LineAlignment == StringAlignment.Far)
                {
                    strPoint.Y = bmp.Height;
                }
            }
            else
            {
                // Vertical: the format is vertical and right to left, so Alignment places along Y
                // and LineAlignment along X, with Near mirrored to the right edge.
                if (strFormat.Alignment == StringAlignment.Near)
                {
                    strPoint.Y = 0;
                }
                else if (strFormat.Alignment == StringAlignment.Center)
                {
                    strPoint.Y = bmp.Height / 2;
                }
                else if (strFormat.Alignment == StringAlignment.Far)
                {
                    strPoint.Y = bmp.Height;
                }
                if (strFormat.LineAlignment == StringAlignment.Near)
                {
                    strPoint.X = bmp.Width;
                }
                else if (strFormat.LineAlignment == StringAlignment.Center)
                {
                    strPoint.X = bmp.Width / 2;
                }
                else if (strFormat.LineAlignment == StringAlignment.Far)
                {
                    strPoint.X = 0;
                }

            }
            // There is no background fill: the text is drawn straight over the image, and the
            // image is the whole window.
            Graphics g = Graphics.FromImage(bmp);
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.DrawString(str, font, new SolidBrush(strColor), strPoint, strFormat);
            g.Dispose();
            Animate(new VellatraWindow(bmp, location, alpha, false, false, 1, 1, 0, 0),
                    keepTime, AnimateTypeIn, animateTimeIn, UseSlideIn, slideTargetPointIn,
            AnimateTypeOut, animateTimeOut, UseSlideOut, slideTargetPointOut, UseSlowInOut);
        }

        /// <summary>
        /// 图片和文字窗口，可以自由设置图像的显示方式和文字属性
        /// </summary>
        /// <param name="str">消息字符串</param>
        /// <param name="font">字体</param>
        /// <param name="ico">图像</param>
        /// <param name="location">气泡窗体坐标</param>
        /// <param name="backColor">窗体背景色</param>
        /// <param name="strColor">字体颜色</param>
        /// <param name="alpha">窗体透明度（0-255）</param>
        /// <param name="keepTime">显示时长</param>
        /// <param name="UseCustomIcoSize">是否自定义图像大小</param>
        /// <param name="icoWidth">图像宽度（如果不自定义图像大学则显示原图宽度）</param>
        /// <param name="icoHeight">图像高度（如果不自定义图像大学则显示原图高度）</param>
        /// <param name="iLeft">偏移量（字符显示时距离图像左、上边缘距离，及气泡左右边缝宽度）</param>
        /// <param name="IsVertical">
        /// 文字是否竖排
        ///      True：竖直，从左往右
        ///      false：水平
        /// </param>
        /// <param name="textFormat">枚举字符串相对图像的位置</param>
        /// <param name="AnimateTypeIn">入场动画类型</param>
        /// <param name="animateTimeIn">入场动画时长 （推荐300）</param>
        /// <param name="UseSlideIn">入场是否平移本质上平移过程还是系统移动窗体的过程）</param>
        /// <param name="slideTargetPointIn">入场平移目标点坐标</param>
        /// <param name="AnimateTypeOut">出场动画类型</param>
        /// <param name="animateTimeOut">出场动画时长（推荐300）</param>
        /// <param name="UseSlideOut">出场是否平移</param>
        /// <param name="slideTargetPointOut">出场平移目标点坐标</param>
        /// <param name="UseSlowInOut">是否慢进快出或快进慢出</param>
        public static void Show(string str, Font font, Bitmap ico, Point location, Color backColor, Color strColor,
            byte alpha, int keepTime, bool UseCustomIcoSize, int icoWidth, int icoHeight,
            int iLeft, bool IsVertical, TextFormat textFormat,
            AnimateType AnimateTypeIn, int animateTimeIn, bool UseSlideIn, Point slideTargetPointIn,
            AnimateType AnimateTypeOut, int animateTimeOut, bool UseSlideOut, Point slideTargetPointOut,
            bool UseSlowInOut = false)
        {
            // The message must not be null or empty. The icon dimensions are checked only when a
            // custom size is requested; otherwise the icon's own size is used.
            if (string.IsNullOrEmpty(str)) throw new ArgumentNullException("str", "消息内容不能为空");

            if (UseCustomIcoSize)
            {
                if (icoWidth < 1) throw new ArgumentOutOfRangeException("icoWidth", "图标宽度不能小于1，当前值：" + icoWidth);
                if (icoHeight < 1) throw new ArgumentOutOfRangeException("icoHeight", "图标高度不能小于1，当前值：" + icoHeight);
            }
            // Padding units: iLow is two paddings and iTriple is three. Horizontally the text
            // starts after one padding, the icon and two more paddings, which is icon width +
            // iTriple.
            if (iLeft < 0) iLeft = 0;
            int iLow = iLeft + iLeft;
            int iTriple = iLow + iLeft;
            // The icon is replaced by a new Bitmap, resized if requested. The Dispose near the end
            // therefore releases this working copy, not the caller's icon.
            if (!UseCustomIcoSize) ico = new Bitmap(ico); else ico = new Bitmap(ico, icoWidth, icoHeight);
            StringFormat strFormat = GetStringFormat(textFormat, IsVertical);
            // Measured with the same StringFormat later passed to DrawString, so the layout below
            // and the drawn text agree on their settings.
            SizeF size = GetStringSize(str, font, strFormat);
            // strPoint is the alignment point inside the measured text box, as in the flags
            // overload. It is later added to the top-left corner of the text box.
            PointF strPoint = new PointF(0, 0);
            #region 判断显示方式

            if (!IsVertical)
            {
                #region 水平排列，排列方式只关心三种，并且“居中对齐”为默认

                if (strFormat.Alignment == StringAlignment.Near)
                {
                    strPoint.X = 0;
                }
                else if (strFormat.Alignment == StringAlignment.Center)
                {
                    strPoint.X = size.Width / 2;
                }
                else if (strFormat.Alignment == StringAlignment.Far)
                {
                    strPoint.X = size.Width;
                }
                if (strFormat.LineAlignment == StringAlignment.Near)
                {
                    strPoint.Y = 0;
                }
                else if (strFormat.LineAlignment == StringAlignment.Center)
                {
                    strPoint.Y = size.Height / 2;
                }
                else if (strFormat.LineAlignment == StringAlignment.Far)
                {
                    strPoint.Y = size.Height;
                }
                #endregion
            }
            else
            {
                #region 竖直，排列方式只关心三种，并且“居中对齐”为默认

                if (strFormat.Alignment == StringAlignment.Near)
                {
                    strPoint.Y = 0;
                }
                else if (strFormat.Alignment == StringAlignment.Center)
                {
                    strPoint.Y = size.Height / 2;
                }
                else if (strFormat.Alignment == StringAlignment.Far)
                {
                    strPoint.Y = size.Height;
                }
                if (strFormat.LineAlignment == StringAlignment.Near)
                {
                    strPoint.X = size.Width;
                }
                else if (strFormat.LineAlignment == StringAlignment.Center)
                {
                    strPoint.X = size.Width / 2;
                }
                else if (strFormat.LineAlignment == StringAlignment.Far)
                {
                    strPoint.X = 0;
                }
                #endregion
            }
            #endregion
            // The icon comes before the text: side by side for horizontal text, above it for
            // vertical text. Both start at the padding corner and are adjusted below.
            int iWinWidth = 0, iWinHeight = 0;
            Point icoPoint = new Point(iLeft, iLeft);
            Point strPoint_TopLeft = new Point(iLeft, iLeft); // 文字的左上角点坐标
            if (!IsVertical)
            {
                // The horizontal width is padding + icon + two paddings + text + padding. Example:
                // icon 32x32, text 100x16 and iLeft 4 give a width of 32 + 8 + 100 + 8 = 148 and a
                // height of max(32, 16) + 8 = 40.
                iWinWidth = Convert.ToInt32(ico.Width + iLow + size.Width + iLow);
                iWinHeight = ico.Height > size.Height ? ico.Height + iLow : Convert.ToInt32(size.Height + iLow);
                // The shorter item is centered vertically. In the example the icon is taller, so
                // it stays at (4, 4) and the text box starts at (44, 12). With the Center line
                // alignment the point becomes (44, 20), and the text spans y 12 to 28.
                if (ico.Height > size.Height)
                {
                    strPoint_TopLeft = new Point(ico.Width + iTriple, Convert.ToInt32((iWinHeight - size.Height) / 2));
                }
                else
                {
                    // When the text is at least as tall as the icon, the text sits at the top
                    // padding and the icon is centered, using integer division for its Y.
                    icoPoint = new Point(iLeft, (iWinHeight - ico.Height) / 2);
                    strPoint_TopLeft = new Point(ico.Width + iTriple, iLeft);
                }
            }
            else
            {
                // Vertical layout: the width is the wider item plus padding, and the height is
                // padding + icon + two paddings + text + padding.
                iWinWidth = ico.Width > size.Width ? ico.Width + iLow : Convert.ToInt32(size.Width + iLow);
                iWinHeight = Convert.ToInt32(ico.Height + iLow + size.Height + iLow);
                // If the icon is wider, the text box is offset horizontally by (icon width - text
                // width) / 2 and starts at icon height + iTriple. Otherwise the icon is centered
                // over the text, and the text starts at the left padding.
                if (ico.Width > size.Width)
                {
                    strPoint_TopLeft = new Point(Convert.ToInt32((ico.Width - size.Width) / 2), ico.Height + iTriple);
                }
                else
                {
                    icoPoint = new Point(Convert.ToInt32((size.Width - ico.Width) / 2), iLeft);
                    strPoint_TopLeft = new Point(iLeft, ico.Height + iTriple);
                }
            }
            // The background is drawn first, then the icon, then the text, so the text lands on
            // top wherever they overlap.
            Bitmap bmp = new Bitmap(iWinWidth, iWinHeight);
            Graphics g = Graphics.FromImage(bmp);
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.FillRectangle(new SolidBrush(backColor), new Rectangle(0, 0, iWinWidth, iWinHeight));
            g.DrawImage(ico, icoPoint);
            g.DrawString(str, font, new SolidBrush(strColor), new PointF(strPoint.X + strPoint_TopLeft.X, strPoint.Y + strPoint_TopLeft.Y), strFormat);
            g.Dispose();
            // Releases the working icon copy made earlier; the window keeps only the composed
            // bitmap.
            ico.Dispose();
            Animate(new VellatraWindow(bmp, location, alpha, false, false, 1, 1, 0, 0),
                    keepTime, AnimateTypeIn, animateTimeIn, UseSlideIn, slideTargetPointIn,
            AnimateTypeOut, animateTimeOut, UseSlideOut, slideTargetPointOut, UseSlowInOut);
        }

        /// <summary>
        /// 文字和颜色条窗口，可以自由设置颜色条方位、大小及线条显示颜色
        /// </summary>
        /// <param name="str">消息字符串</param>
        /// <param name="font">字体</param>
        /// <param name="barThickness">字体颜色条粗细</param>
        /// <param name="barColor">字体颜色条颜色</param>
        /// <param name="location">气泡窗体坐标</param>
        /// <param name="backColor">窗体背景色</param>
        /// <param name="strColor">字体颜色</param>
        /// <param name="alpha">窗体透明度（0-255）</param>
        /// <param name="keepTime">显示时长</param>
        /// <param name="iLeft">偏移量（字符显示时距离图像左、上边缘距离，及气泡左右边缝宽度）</param>
        /// <param name="minHeight">最小高度（当字体大小小于此高度时）</param>
        /// <param name="IsVertical">
        /// 文字是否竖排
        ///      True：竖直，从左往右
        ///      false：水平
        /// </param>
        /// <param name="textFormat">枚举字符串相对图像的位置</param>
        /// <param name="AnimateTypeIn">入场动画类型</param>
        /// <param name="animateTimeIn">入场动画时长 （推荐300）</param>
        /// <param name="UseSlideIn">入场是否平移本质上平移过程还是系统移动窗体的过程）</param>
        /// <param name="slideTargetPointIn">入场平移目标点坐标</param>
        /// <param name="AnimateTypeOut">出场动画类型</param>
        /// <param name="animateTimeOut">出场动画时长（推荐300）</param>
        /// <param name="UseSlideOut">出场是否平移</param>
        /// <param name="slideTargetPointOut">出场平移目标点坐标</param>
        /// <param name="UseSlowInOut">是否慢进快出或快进慢出</param>
        public static void Show(string str, Font font, int barThickness, Color barColor,
            Point location, Color backColor, Color strColor, byte alpha, int keepTime,
            int iLeft, int minHeight, bool IsVertical, TextFormat textFormat,
            AnimateType AnimateTypeIn, int animateTimeIn, bool UseSlideIn, Point slideTargetPointIn,
            AnimateType AnimateTypeOut, int animateTimeOut, bool UseSlideOut, Point slideTargetPointOut,
            bool UseSlowInOut = false)
        {
            // The bar must be at least 1 px thick, and the message must not be null or empty.
            // Negative padding is treated as 0 below.
            if (barThickness < 1) throw new ArgumentOutOfRangeException("barThickness", "颜色条宽度不能小于1，当前值：" + barThickness);
            if (string.IsNullOrEmpty(str)) throw new ArgumentNullException("str", "消息内容不能为空");

            if (iLeft < 0) iLeft = 0;
            int iLow = iLeft + iLeft;

            StringFormat strFormat = GetStringFormat(textFormat, IsVertical);
            // Measured with the same StringFormat later passed to DrawString, so the layout and
            // the drawn text use identical settings.
            SizeF size = GetStringSize(str, font, strFormat);
            PointF strPoint = new PointF(0, 0);
            #region 判断显示方式

            if (!IsVertical)
            {
                #region 水平排列，排列方式只关心三种，并且“居中对齐”为默认

                if (strFormat.Alignment == StringAlignment.Near)
                {
                    strPoint.X = 0;
                }
                else if (strFormat.Alignment == StringAlignment.Center)
                {
                    strPoint.X = size.Width / 2;
                }
                else if (strFormat.Alignment == StringAlignment.Far)
                {
                    strPoint.X = size.Width;
                }
                if (strFormat.LineAlignment == StringAlignment.Near)
                {
                    strPoint.Y = 0;
                }
                else if (strFormat.LineAlignment == StringAlignment.Center)
                {
                    strPoint.Y = size.Height / 2;
                }
                else if (strFormat.LineAlignment == StringAlignment.Far)
                {
                    strPoint.Y = size.Height;
                }
                #endregion
            }
            else
            {
                #region 竖直，排列方式只关心三种，并且“居中对齐”为默认

                if (strFormat.Alignment == StringAlignment.Near)
                {
                    strPoint.Y = 0;
                }
                else if (strFormat.Alignment == StringAlignment.Center)
                {
                    strPoint.Y = size.Height / 2;
                }
                else if (strFormat.Alignment == StringAlignment.Far)
                {
                    strPoint.Y = size.Height;
                }
                if (strFormat.LineAlignment == StringAlignment.Near)
                {
                    strPoint.X = size.Width;
                }
                else if (strFormat.LineAlignment == StringAlignment.Center)
                {
                    strPoint.X = size.Width / 2;
                }
                else if (strFormat.LineAlignment == StringAlignment.Far)
                {
                    strPoint.X = 0;
                }
                #endregion
            }
            #endregion
            // barUp stays at (0, 0), so the bar always starts at the window's top-left corner:
            // along the left edge for horizontal text and along the top edge for vertical text.
            int iWinWidth = 0, iWinHeight = 0;
            Point barUp = new Point(0, 0); //颜色条左上角坐标
            Point strPoint_TopLeft = new Point(0, 0); // 文字的左上角点坐标
            Size barSize = new Size(0, 0);

            if (!IsVertical)
            {
                // Horizontal: the width is bar + text + two paddings. The height is text + padding
                // when the text is taller than minHeight, otherwise exactly minHeight. Example:
                // bar 4, text 150x18, iLeft 6 and minHeight 40 give a 166x40 window, a 4x40 bar
                // and a text box starting at (10, 11).
                iWinWidth = Convert.ToInt32(barThickness + size.Width + iLow);
                iWinHeight = size.Height > minHeight ? Convert.ToInt32(size.Height + iLow) : minHeight;
                barSize = new Size(barThickness, iWinHeight);
                strPoint_TopLeft = new Point(barThickness + iLeft, Convert.ToInt32((iWinHeight - size.Height) / 2));
            }
            else
            {
                // Vertical: minHeight serves as the minimum width, since the bar runs across the
                // top with the text column below it. The bar spans the full width, and the text
                // box is centered horizontally, starting barThickness + iLeft down.
                iWinWidth = size.Width > minHeight ? Convert.ToInt32(size.Width + iLow) : minHeight;
                iWinHeight = Convert.ToInt32(barThickness + size.Height + iLow);
                barSize = new Size(iWinWidth, barThickness);
                strPoint_TopLeft = new Point(Convert.ToInt32((iWinWidth - size.Width) / 2), barThickness + iLeft);
            }
            Bitmap bmp = new Bitmap(iWinWidth, iWinHeight);
            Graphics g = Graphics.FromImage(bmp);
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            // The background is drawn first, then the bar, then the text, each on the same
            // Graphics before it is released.
            g.FillRectangle(new SolidBrush(backColor), new Rectangle(0, 0, iWinWidth, iWinHeight));
            g.FillRectangle(new SolidBrush(barColor), new Rectangle(barUp, barSize));
            g.DrawString(str, font, new SolidBrush(strColor), new PointF(strPoint.X + strPoint_TopLeft.X, strPoint.Y + strPoint_TopLeft.Y), strFormat);
            g.Dispose();

            // Uses the same fixed image settings as the other composed overloads; the bitmap goes
            // to the window without being disposed here.
            Animate(new VellatraWindow(bmp, location, alpha, false, false, 1, 1, 0, 0),
                    keepTime, AnimateTypeIn, animateTimeIn, UseSlideIn, slideTargetPointIn,
            AnimateTypeOut, animateTimeOut, UseSlideOut, slideTargetPointOut, UseSlowInOut);
        }
    }
}
