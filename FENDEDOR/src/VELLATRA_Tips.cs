/*
 * Static entry points that each create a new Frm_Tips from their arguments and call Show on it at
 * once, passing every argument through unchanged and in the same order. The overloads differ only
 * in how many timing, opacity and colour values they supply; values left out are up to the
 * matching Frm_Tips constructor. No state is kept between calls.
 */
using System;
using System.Drawing;

namespace FENDEDOR
{
    /// <summary>
    /// 提供消息提醒的工具
    /// </summary>
    public class VELLATRA_Tips
    {
        public static void Show(IntPtr hWnd, TipsType tipsType, string l_Msg, Point l_Location, AnimateWindowFlags l_In
            , AnimateWindowFlags l_Out)
        {
            // The new instance is not stored, so the caller gets no reference with which to close
            // or track the tip.
            new Frm_Tips(hWnd, tipsType, l_Msg, l_Location, l_In, l_Out).Show();
        }
        /// <summary>
        /// Adds l_Time_Stay, which is passed on without a range check, so zero or negative values
        /// reach Frm_Tips as given.
        /// </summary>
        public static void Show(IntPtr hWnd, TipsType tipsType, string l_Msg, Point l_Location, AnimateWindowFlags l_In
            , AnimateWindowFlags l_Out,int l_Time_Stay)
        {
            new Frm_Tips(hWnd, tipsType, l_Msg, l_Location, l_In, l_Out, l_Time_Stay).Show();
        }
        public static void Show(IntPtr hWnd, TipsType tipsType, string l_Msg, Point l_Location,
            AnimateWindowFlags l_In, AnimateWindowFlags l_Out
            , int l_Time_Stay, int l_Time_In, int l_Time_Out)
        {
            new Frm_Tips(hWnd,tipsType, l_Msg, l_Location, l_In, l_Out,
                l_Time_Stay, l_Time_In, l_Time_Out).Show();
        }
        /// <summary>
        /// Adds l_Opacity, also passed on unchecked.
        /// </summary>
        public static void Show(IntPtr hWnd, TipsType tipsType, string l_Msg, Point l_Location, AnimateWindowFlags l_In, AnimateWindowFlags l_Out
            , int l_Time_Stay, int l_Time_In, int l_Time_Out, int l_Opacity)
        {
            new Frm_Tips(hWnd, tipsType, l_Msg, l_Location, l_In, l_Out,
                l_Time_Stay, l_Time_In, l_Time_Out,l_Opacity).Show();
        }
        public static void Show(IntPtr hWnd,  TipsType tipsType,string l_Msg, Point l_Location, 
            AnimateWindowFlags l_In, AnimateWindowFlags l_Out
            , int l_Time_Stay, int l_Time_In, int l_Time_Out, int l_Opacity,Color l_BackColor,Color l_ForeColor)
        {
            new Frm_Tips(hWnd,  tipsType,l_Msg, l_Location, l_In, l_Out,
                l_Time_Stay, l_Time_In, l_Time_Out,l_Opacity,l_BackColor,l_ForeColor).Show();
        }
        /// <summary>
        /// Takes a bar Color where the other overloads take a TipsType, so a different Frm_Tips
        /// constructor is chosen.
        /// </summary>
        public static void Show(IntPtr hWnd, Color l_BackColor_Bar, string l_Msg, Point l_Location, AnimateWindowFlags l_In, AnimateWindowFlags l_Out
            , int l_Time_Stay, int l_Time_In, int l_Time_Out, int l_Opacity, Color l_BackColor, Color l_ForeColor)
        {
            new Frm_Tips(hWnd, l_BackColor_Bar, l_Msg, l_Location, l_In, l_Out,
                l_Time_Stay, l_Time_In, l_Time_Out, l_Opacity, l_BackColor, l_ForeColor).Show();
        }

    }
}
