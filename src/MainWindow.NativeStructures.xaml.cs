/*
 * Nested types of the main window: Win32 monitor and window-size structures laid out for native
 * calls, a RECT with value equality and size helpers, and the modes an update check can start in.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace Dorderex.InstrumentLink
{
    public partial class MainWindow : Window, UIComponents.IUICompanyLanguages
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public class MONITORINFO
        {
            /// <summary>
            /// cbSize is filled with the marshalled size of the class, which Win32 GetMonitorInfo
            /// checks before it writes rcMonitor and rcWork.
            /// </summary>
            public int cbSize = Marshal.SizeOf(typeof(MONITORINFO));
            public RECT rcMonitor = new RECT();
            public RECT rcWork = new RECT();
            public int dwFlags = 0;
        }

        /// <summary>
        /// The field order matches the Win32 MINMAXINFO layout, five points in sequence, as passed
        /// with WM_GETMINMAXINFO.
        /// </summary>
        public struct MINMAXINFO
        {
            public POINT ptReserved;
            public POINT ptMaxSize;
            public POINT ptMaxPosition;
            public POINT ptMinTrackSize;
            public POINT ptMaxTrackSize;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            /// <summary>
            /// Four sequential ints in left, top, right, bottom order match the native RECT, so the
            /// struct marshals directly.
            /// </summary>
            public int left, top, right, bottom;

            public static readonly RECT Empty = new RECT();

            public int Width
            {
                // Width is an absolute difference, but Height below is signed: left 10 and right 4
                // give Width 6, while top 10 and bottom 4 give Height -6.
                get { return Math.Abs(right - left); }
            }

            public int Height
            {
                get { return bottom - top; }
            }

            public RECT(int left, int top, int right, int bottom)
            {
                this.left = left;
                this.top = top;
                this.right = right;
                this.bottom = bottom;
            }

            public RECT(RECT rcSrc)
            {
                this.left = rcSrc.left;
                this.top = rcSrc.top;
                this.right = rcSrc.right;
                this.bottom = rcSrc.bottom;
            }

            public bool IsEmpty
            {
                get
                {
                    // A rectangle with zero or negative extent on either axis counts as empty; for
                    // example, left 5 with right 5.
                    return left >= right || top >= bottom;
                }
            }

            public override string ToString()
            {
                // This compares with the default Empty value, so only a rectangle whose four
                // fields are all zero prints as empty, not every rectangle for which IsEmpty is
                // true.
                if (this == RECT.Empty) { return "RECT {Empty}"; }
                return "RECT { left : " + this.left + " / top : " + this.top + " / right : " + this.right + " / bottom : " + this.bottom + " }";
            }

            public override bool Equals(object obj)
            {
                if (!(obj is RECT)) { return false; }
                return (this == (RECT)obj);
            }


            /// <returns>int</returns>
            public override int GetHashCode()
            {
                // The four values are simply added, so equal rectangles always get the same hash.
                return left.GetHashCode() + top.GetHashCode() + right.GetHashCode() + bottom.GetHashCode();
            }


            /// <summary>
            /// rectangle1 == rectangle2    
            /// </summary>
            public static bool operator ==(RECT rect1, RECT rect2)
            {
                return (rect1.left == rect2.left && rect1.top == rect2.top && rect1.right == rect2.right && rect1.bottom == rect2.bottom);
            }


            /// <summary>
            /// rectangle1 != rectangle2    
            /// </summary>
            /// <param name="rect1">RECT</param>
            /// <param name="rect2">RECT</param>
            public static bool operator !=(RECT rect1, RECT rect2)
            {
                return !(rect1 == rect2);
            }
        }

        /// <summary>
        /// The members have no explicit values, so they count up from 0 in declared order.
        /// </summary>
        internal enum UpdateCheckMode
        {
            Silent,
            StartedByUser,
            StartedFirmwareByUser,
            StartedFirmwareConnectByUser,
            StartedFirmwarenConnectByUser
        }

    }
}
