// Replaces the maker's Windows API wrappers (Zenvitor.WinAPI: User32, Win32 and their constants).
// A stand-in that does what WinForms under Mono offers in place of user32/gdi32 (no P/Invoke):
// screen DPI from Graphics.DpiX/DpiY, hotkeys caught by a message filter while the program has the
// focus, the frame-resize message followed by moving the mouse, and messages handed to a window
// by calling its WndProc on its UI thread. Win32.SendArgs reaches the first instance through
// SingleInstance's loopback connection and arrives there as WM_COPYDATA, as on Windows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using log4net;

namespace Zenvitor.WinAPI
{
    public enum DeviceCap
    {
        LOGPIXELSX = 88,
        LOGPIXELSY = 90
    }

    [Flags]
    public enum Modifiers : uint
    {
        MOD_ALT = 0x1,
        MOD_CONTROL = 0x2,
        MOD_SHIFT = 0x4,
        MOD_WIN = 0x8
    }

    public enum WindowsMessages
    {
        WM_NCLBUTTONDOWN = 0x00A1
    }

    public static class User32
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_HOTKEY = 0x0312;
        private const int HTBOTTOMRIGHT = 17;

        private static readonly ILog log = LogManager.GetLogger(typeof(User32));

        private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc",
            BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(Message).MakeByRefType() }, null);

        private static readonly Dictionary<IntPtr, Graphics> deviceContexts = new Dictionary<IntPtr, Graphics>();
        private static int lastDeviceContext;

        private class Hotkey
        {
            public IntPtr Hwnd;
            public int Id;
            public uint Modifiers;
            public Keys Key;
        }

        private static readonly List<Hotkey> hotkeys = new List<Hotkey>();
        private static HotkeyFilter hotkeyFilter;

        /// <summary>
        /// DPI awareness is a Windows notion; under Mono the reported DPI is always the real one.
        /// </summary>
        public static void SetProcessDPIAware()
        {
        }

        /// <summary>
        /// A device context for the window (the screen for IntPtr.Zero), IntPtr.Zero when there is no
        /// display. It only serves GetDeviceCaps and must be given back with ReleaseDC.
        /// </summary>
        public static IntPtr GetDC(IntPtr hwnd)
        {
            try
            {
                Graphics g = Graphics.FromHwnd(hwnd);
                lock (deviceContexts)
                {
                    IntPtr hdc = (IntPtr)(++lastDeviceContext);
                    deviceContexts[hdc] = g;
                    return hdc;
                }
            }
            catch (Exception ex)
            {
                log.WarnFormat("No device context for window {0}: {1}", hwnd, ex.Message);
                return IntPtr.Zero;
            }
        }

        /// <summary>
        /// LOGPIXELSX/LOGPIXELSY give the DPI of the device context; other indexes give 0.
        /// </summary>
        public static float GetDeviceCaps(IntPtr hdc, int index)
        {
            Graphics g;
            lock (deviceContexts)
            {
                if (!deviceContexts.TryGetValue(hdc, out g))
                {
                    return 0;
                }
            }
            switch ((DeviceCap)index)
            {
                case DeviceCap.LOGPIXELSX:
                    return g.DpiX;
                case DeviceCap.LOGPIXELSY:
                    return g.DpiY;
                default:
                    return 0;
            }
        }

        public static void ReleaseDC(IntPtr hwnd, IntPtr hdc)
        {
            lock (deviceContexts)
            {
                Graphics g;
                if (deviceContexts.TryGetValue(hdc, out g))
                {
                    deviceContexts.Remove(hdc);
                    g.Dispose();
                }
            }
        }

        /// <summary>
        /// Mono's text box has no call to hide its caret; the caret is left as it is.
        /// </summary>
        public static void HideCaret(IntPtr hwnd)
        {
        }

        /// <summary>
        /// Nothing to do: the frame-resize message below follows the mouse itself, whichever control
        /// holds the mouse capture.
        /// </summary>
        public static void ReleaseCapture()
        {
        }

        /// <summary>
        /// WM_NCLBUTTONDOWN with HTBOTTOMRIGHT resizes the window after the mouse until the left
        /// button is released, as Windows does for a press on the frame corner. Other messages are
        /// handed to the window's WndProc.
        /// </summary>
        public static void SendMessage(IntPtr hwnd, WindowsMessages msg, IntPtr wParam, IntPtr lParam)
        {
            Control control = Control.FromHandle(hwnd);
            if (control == null)
            {
                return;
            }
            if (msg == WindowsMessages.WM_NCLBUTTONDOWN && (int)wParam == HTBOTTOMRIGHT)
            {
                Point start = Cursor.Position;
                Size startSize = control.Size;
                var timer = new Timer { Interval = 15 };
                timer.Tick += (s, e) =>
                {
                    if ((Control.MouseButtons & MouseButtons.Left) == 0 || control.IsDisposed)
                    {
                        timer.Stop();
                        timer.Dispose();
                        return;
                    }
                    Point now = Cursor.Position;
                    control.Size = new Size(startSize.Width + now.X - start.X, startSize.Height + now.Y - start.Y);
                };
                timer.Start();
                return;
            }
            CallWndProc(control, (int)msg, wParam, lParam);
        }

        /// <summary>
        /// Registers the key for the window. It works while the program has the focus: the key
        /// press then reaches the window as WM_HOTKEY with the id in WParam. False when the same key
        /// is already registered.
        /// </summary>
        public static bool RegisterHotKey(IntPtr hwnd, int id, uint modifiers, uint virtualKey)
        {
            lock (hotkeys)
            {
                if (hotkeys.Any(h => h.Modifiers == modifiers && h.Key == (Keys)virtualKey))
                {
                    return false;
                }
                hotkeys.Add(new Hotkey { Hwnd = hwnd, Id = id, Modifiers = modifiers, Key = (Keys)virtualKey });
                if (hotkeyFilter == null)
                {
                    hotkeyFilter = new HotkeyFilter();
                    Application.AddMessageFilter(hotkeyFilter);
                }
            }
            return true;
        }

        public static void UnregisterHotKey(IntPtr hwnd, int id)
        {
            lock (hotkeys)
            {
                hotkeys.RemoveAll(h => h.Hwnd == hwnd && h.Id == id);
            }
        }

        /// <summary>
        /// Calls the control's WndProc with the message, on its UI thread, and waits for it.
        /// </summary>
        internal static void CallWndProc(Control control, int msg, IntPtr wParam, IntPtr lParam)
        {
            Action call = () =>
            {
                object[] args = { Message.Create(control.Handle, msg, wParam, lParam) };
                wndProc.Invoke(control, args);
            };
            if (control.InvokeRequired)
            {
                control.Invoke(call);
            }
            else
            {
                call();
            }
        }

        private class HotkeyFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
                {
                    return false;
                }
                Keys key = (Keys)(int)m.WParam.ToInt64() & Keys.KeyCode;
                Keys pressed = Control.ModifierKeys;
                uint modifiers = ((pressed & Keys.Alt) != 0 ? (uint)Modifiers.MOD_ALT : 0)
                    | ((pressed & Keys.Control) != 0 ? (uint)Modifiers.MOD_CONTROL : 0)
                    | ((pressed & Keys.Shift) != 0 ? (uint)Modifiers.MOD_SHIFT : 0);
                Hotkey hotkey;
                lock (hotkeys)
                {
                    hotkey = hotkeys.FirstOrDefault(h => h.Key == key && h.Modifiers == modifiers);
                }
                Control control = hotkey != null ? Control.FromHandle(hotkey.Hwnd) : null;
                if (control == null)
                {
                    return false;
                }
                CallWndProc(control, WM_HOTKEY, (IntPtr)hotkey.Id, IntPtr.Zero);
                return true;
            }
        }
    }

    public static class Win32
    {
        private const int WM_COPYDATA = 0x004A;

        private static readonly ILog log = LogManager.GetLogger(typeof(Win32));

        [StructLayout(LayoutKind.Sequential)]
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        /// <summary>
        /// Hands the text to the window of the running first instance (see SingleInstance), where
        /// it arrives as WM_COPYDATA; read it there with GetArgs.
        /// </summary>
        public static void SendArgs(IntPtr hwnd, string args)
        {
            if (!Zenvitor.CommUtilities.Native.SingleInstance.Connect(hwnd.ToInt64() + "\t" + args))
            {
                log.WarnFormat("No running instance took the arguments: {0}", args);
            }
        }

        /// <summary>
        /// The text a WM_COPYDATA message from SendArgs carries, or null for any other message.
        /// </summary>
        public static string GetArgs(ref Message m)
        {
            if (m.Msg != WM_COPYDATA || m.LParam == IntPtr.Zero)
            {
                return null;
            }
            var data = (COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(COPYDATASTRUCT));
            return Marshal.PtrToStringUni(data.lpData, data.cbData / 2).TrimEnd('\0');
        }

        /// <summary>
        /// Called by SingleInstance in the first instance with "hwnd\ttext" from another start. The
        /// window is the one named, else the main window given to CommNative.Init.
        /// </summary>
        internal static void ReceiveArgs(string line)
        {
            int tab = line.IndexOf('\t');
            long hwnd;
            if (tab < 0 || !long.TryParse(line.Substring(0, tab), out hwnd))
            {
                return;
            }
            string text = line.Substring(tab + 1);
            Control control = Control.FromHandle((IntPtr)hwnd);
            var windowInfo = Zenvitor.CommUtilities.Native.CommNative.WindowInfo;
            if (control == null && windowInfo != null)
            {
                control = Control.FromHandle(windowInfo.Handle);
            }
            if (control == null || control.IsDisposed)
            {
                log.WarnFormat("No window to take the arguments: {0}", text);
                return;
            }

            log.InfoFormat("Arguments from another start: {0}", text);
            IntPtr textPtr = Marshal.StringToHGlobalUni(text);
            IntPtr dataPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(COPYDATASTRUCT)));
            try
            {
                var data = new COPYDATASTRUCT { dwData = IntPtr.Zero, cbData = (text.Length + 1) * 2, lpData = textPtr };
                Marshal.StructureToPtr(data, dataPtr, false);
                User32.CallWndProc(control, WM_COPYDATA, IntPtr.Zero, dataPtr);
            }
            finally
            {
                Marshal.FreeHGlobal(dataPtr);
                Marshal.FreeHGlobal(textPtr);
            }
        }
    }
}
