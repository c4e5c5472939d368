/*
 * Registers system-wide hotkeys for a window from text such as "Ctrl + Shift + A" and dispatches
 * them to delegates. RegisterHotkeys parses each key string into modifier flags and a virtual key,
 * registers it under a sequential id, and maps that id to its handler. The owning window must pass
 * its messages to HandleMessages, which looks up the id and invokes the handler. UnRegisterHotkeys
 * releases every recorded id on the stored window. Keys that fail are collected for
 * GetFailedKeyNames.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zenvitor.WinAPI;
using log4net;

namespace Zenvitor.AudioRecorder
{
    /// <summary>
    /// Help to parse the hotkey related info.
    /// </summary>
    public class HotkeyHelper
    {
        /// <summary>
        /// Unused
        /// </summary>
        /// <see cref="System.Windows.Forms.Keys"/>
        private enum Modifiers
        {
            MOD_ALT = 0x1,
            MOD_CONTROL = 0x2,
            MOD_SHIFT = 0x4,
            MOD_WIN = 0x8
        }

        private static log4net.ILog log = LogManager.GetLogger(typeof(HotkeyHelper));
        /// <summary>
        /// The window from the latest RegisterHotkeys call; every register and unregister call uses
        /// it.
        /// </summary>
        private static IntPtr hotkeyHwnd = IntPtr.Zero;
        /// <summary>
        /// The next registration id. It only grows, even across UnRegisterHotkeys, and advances
        /// only on a successful registration.
        /// </summary>
        private static int hotKeyCounter = 1;

        private static List<string> failedKeys = new List<string>();
        /// <summary>
        /// Maps each successfully registered id to its handler; failed registrations never add an
        /// entry.
        /// </summary>
        private static Dictionary<int, HotKeyHandler> keyHandlers = new Dictionary<int, HotKeyHandler>();

        private HotkeyHelper()
        {
        }

        /// <summary>
        /// Judge if any hotkey failed to register.
        /// </summary>
        private static bool HasFailedKeys
        {
            get
            {
                return (failedKeys.Count > 0);
            }
        }

        /// <summary>
        /// Get failed hotkey names
        /// </summary>
        public static string GetFailedKeyNames()
        {
            string keys = "";
            // Each failed key is wrapped in quotes with padding spaces and followed by a newline;
            // an empty string means no key failed.
            for (int index = 0; index < failedKeys.Count; index++)
            {
                keys += "\" ";
                keys += failedKeys[index];
                keys += " \" \n";
            }
            return keys;
        }

        /// <summary>
        /// Register for some hotkeys, bind each with a delegate.
        /// </summary>
        /// <param name="hwnd">the hwnd to bind with.</param>
        public static bool RegisterHotkeys(IntPtr hwnd, List<HotkeyInfo> hotkeyInfoList)
        {
            hotkeyHwnd = hwnd;
            // Only the failure list is reset; keyHandlers is not, so registering again without
            // UnRegisterHotkeys leaves the earlier ids active as well.
            failedKeys.Clear();

            bool allRegisteredOK = true;
            foreach (var info in hotkeyInfoList)
            {
                // Empty keys and the literal "None" are skipped and leave registeredOK unchanged.
                if (!string.IsNullOrEmpty(info.Key) && info.Key != "None")
                {
                    try
                    {
                        if (!RegisterHotKey(GetHotkeyModifiersFromString(info.Key),
                        GetHotkeyFromString(info.Key), info.Handler))
                        {
                            failedKeys.Add(info.Key);
                            allRegisteredOK = false;
                            info.registeredOK = false;
                        }
                        else
                        {
                            info.registeredOK = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        log.ErrorFormat("Failed while regis hotkey, {0}, {1}.", info.Key, ex.Message);
                    }
                }
            }

            return allRegisteredOK;
        }

        public static void UnRegisterHotkeys()
        {
            try
            {
                // An unregister error is logged once and ends the loop, but the handler map and
                // stored window are cleared regardless.
                foreach (var kvp in keyHandlers)
                {
                    User32.UnregisterHotKey(hotkeyHwnd, kvp.Key);
                }
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Failed while unregister hotkey, " + ex.Message);
            }

            keyHandlers.Clear();
            hotkeyHwnd = IntPtr.Zero;
        }

        public static bool HandleMessages(ref Message m)
        {
            // For message 786, WParam is read as the registration id. The method returns true for
            // that message even when no handler matches, and false for any other message.
            if (m.Msg == 786)
            {
                lock (keyHandlers)
                {
                    int keyId = (int)m.WParam;
                    if (keyHandlers.ContainsKey(keyId) && keyHandlers[keyId] != null)
                    {
                        keyHandlers[keyId]();
                    }
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Get hot key modifier keys from string.
        /// </summary>
        /// <param name="modifiersString">may contain ctrl, alt, shift, win</param>
        public static Keys GetHotkeyModifiersFromString(string modifiersString)
        {
            Keys keys = Keys.None;
            // Matching is a case-insensitive substring search of the whole text, so "Ctrl + Shift
            // + A" yields Control and Shift.
            if (!string.IsNullOrEmpty(modifiersString))
            {
                if (modifiersString.ToLower().Contains("alt"))
                {
                    keys |= Keys.Alt;
                }

                if (modifiersString.ToLower().Contains("ctrl"))
                {
                    keys |= Keys.Control;
                }

                if (modifiersString.ToLower().Contains("shift"))
                {
                    keys |= Keys.Shift;
                }

                if (modifiersString.ToLower().Contains("win"))
                {
                    // Only LWin is set; RegisterHotKey reads it from the key-code bits, so Win is
                    // sent alongside any other modifiers.
                    keys |= Keys.LWin;
                }
            }

            return keys;
        }

        /// <summary>
        /// Get hot key virtual key from string.
        /// </summary>
        /// <see cref="System.Windows.Forms.Keys"/>
        public static Keys GetHotkeyFromString(string hotkey)
        {
            Keys virtualKeyCode = Keys.None;
            if (!string.IsNullOrEmpty(hotkey))
            {
                // Keeps the trimmed text after the last '+', and a '+' at index 0 does not count.
                // Enum.Parse then matches a Keys name, so "A" gives Keys.A, and a failed parse is
                // logged and leaves Keys.None.
                if (hotkey.LastIndexOf('+') > 0)
                {
                    hotkey = hotkey.Remove(0, hotkey.LastIndexOf('+') + 1).Trim();
                }

                try
                {
                    virtualKeyCode = (Keys)Enum.Parse(typeof(Keys), hotkey);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Failed to parse hotkey, {0}, {1}.", hotkey, ex.Message);
                }
            }

            return virtualKeyCode;
        }

        private static bool RegisterHotKey(Keys modifierKeyCode, Keys virtualKeyCode, HotKeyHandler handler)
        {
            // Keys.None means parsing failed, so nothing is registered and the caller reports the
            // key as failed.
            if (virtualKeyCode == Keys.None)
            {
                return false;
            }

            uint modifier = 0;

            // Converts the WinForms modifier flags into native MOD_ bits; Win is found by masking
            // with Keys.KeyCode because LWin and RWin are key codes, not modifier flags.
            if ((modifierKeyCode & Keys.Alt) > 0)
            {
                modifier = modifier | (uint)Zenvitor.WinAPI.Modifiers.MOD_ALT;
            }

            if ((modifierKeyCode & Keys.Control) > 0)
            {
                modifier = modifier | (uint)Zenvitor.WinAPI.Modifiers.MOD_CONTROL;
            }

            if ((modifierKeyCode & Keys.Shift) > 0)
            {
                modifier = modifier | (uint)Zenvitor.WinAPI.Modifiers.MOD_SHIFT;
            }

            if ((modifierKeyCode & Keys.KeyCode) == Keys.LWin || (modifierKeyCode & Keys.KeyCode) == Keys.RWin)
            {
                modifier = modifier | (uint)Zenvitor.WinAPI.Modifiers.MOD_WIN;
            }

            // The current counter value is the id; a failed attempt does not advance it, so the
            // next attempt reuses the same id.
            if (!User32.RegisterHotKey(hotkeyHwnd, hotKeyCounter, modifier, (uint)virtualKeyCode))
            {
                log.WarnFormat("Couldn't register hotkey modifier {0} virtualKeyCode {1}",
                    modifierKeyCode, virtualKeyCode);
                return false;
            }

            log.DebugFormat("Hotkey registered, window {0}, modifiers {1}, key {2}.",
                hotkeyHwnd.ToString(), modifier.ToString(), virtualKeyCode.ToString());
            keyHandlers.Add(hotKeyCounter++, handler);

            return true;
        }
    }

    /// <summary>
    /// Hotkey action delegate.
    /// </summary>
    public delegate void HotKeyHandler();

    /// <summary>
    /// Save hotkey related information.
    /// </summary>
    public class HotkeyInfo
    {
        public HotkeyInfo(string name, string showingText, string key, HotKeyHandler handler)
        {
            Name = name;
            ShowingText = showingText;
            Key = key;
            Handler = handler;
        }

        /// <summary>
        /// Public name used.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Text shown in the control.
        /// </summary>
        public string ShowingText
        {
            get;
            set;
        }

        /// <summary>
        /// String related with the key shortcut, such as Control + Shift + A. Combine the Modifiers with "+".
        /// </summary>
        public string Key
        {
            get;
            set;
        }

        public HotKeyHandler Handler
        {
            get;
            set;
        }

        /// <summary>
        /// Set by RegisterHotkeys only for keys that reach a registration attempt without an
        /// exception.
        /// </summary>
        public bool registeredOK;
    }
}
