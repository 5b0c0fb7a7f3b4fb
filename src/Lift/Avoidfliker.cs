/*
 * Suspends and resumes a control's redrawing by sending WM_SETREDRAW through NativeMethods, and
 * counts nested freeze calls so only the outermost freeze and its matching unfreeze reach the
 * control.
 */
using System;
using System.Windows.Forms;

namespace Lift
{
    /// <summary>
    /// 防止绘制时自动刷新
    /// </summary>
    class Avoidfliker
    {
        /// <summary>
        /// 是否暂停的控件
        /// </summary>
        int _paintFrozen = 0;
        
        /// <summary>
        /// 暂停或者启动控件的重绘功能
        /// </summary>
        /// <param name="toFreezeControl">控件</param>
        /// <param name="isToFreeze">true暂停,false启动</param>
        public void FreezePainting(Control toFreezeControl, bool isToFreeze)
        {
            if (toFreezeControl == null)
                throw new ArgumentNullException("toFreezeControl");

            if (isToFreeze)
            {
                // Hidden or handle-less controls are neither frozen nor counted.
                if (toFreezeControl.IsHandleCreated && toFreezeControl.Visible)
                {
                    if (_paintFrozen++ == 0)
                    {
                        NativeMethods.SendMessage(
                            toFreezeControl.Handle,
                            NativeMethods.WM_SETREDRAW,
                            0,
                            0);
                    }
                }
            }
            else
            {
                if (_paintFrozen == 0)
                    return;

                // The last unfreeze turns redraw back on and invalidates the control with its
                // children, so what was skipped gets repainted.
                if (--_paintFrozen == 0)
                {
                    NativeMethods.SendMessage(
                        toFreezeControl.Handle,
                        NativeMethods.WM_SETREDRAW,
                        1,
                        0);
                    toFreezeControl.Invalidate(true);
                }
            }
        }
    }
}
