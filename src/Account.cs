/*
 * Wraps the Passport singleton in a static facade that exposes account status and opens account
 * and purchase windows. Initialize must run first. Until then the status properties return false
 * or an empty email, and Display shows nothing outside package "2". Initialize also subscribes to
 * Passport events and re-raises the expiry and activation changes through this class's own events,
 * so forms can listen here instead of on Passport.
 */
using System;
using System.Windows.Forms;
using System.Web;
using System.Net.Http;

using log4net;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Zenvitor.CommUtilities.Native;

using Zenvitor.CDBurner;

using Zenvitor.MusicDownloader;

namespace Zenvitor.AudioRecorder
{
    using Passport = Zenvitor.CommUtilities.Native.Passport;

    public static class Account
    {
        static bool _useAccount = false;
        static bool _showMessage = false;

        static ILog log = LogManager.GetLogger(typeof(Account));

        public delegate void NewMessageEventHandler(int newMessageCount);

        /// <summary>
        /// Both events start with an empty handler, so they have at least one subscriber and can be
        /// raised directly without a null check, as InitPassport does.
        /// </summary>
        public static event EventHandler PassportWillExpire = (obj, ev) => { };

        public static event Action PassportActivatedStatusChanged = () => { };

        public static void Initialize(Form parentForm)
        {
            _useAccount = true;

            if (_useAccount)
            {
                log.Info("Using account.");
                // Each call to Initialize subscribes the Passport handlers again, so a second call
                // would make every re-raised event fire twice.
                InitPassport(parentForm);
            }

            if (App.IsVelreDexVersion)
            {
                // The purchase type is set here and again in DisplayPurchase, so it holds whether
                // or not the purchase window is ever opened.
                App.CommInfo.PurchaseType = enumPurchaseType.Payment;
            }
        }

        public static bool UseAccount
        {
            get { return _useAccount; }
        }

        public static bool ShowAcountMessages
        {
            get
            {
                return _useAccount && _showMessage;
            }
        }

        public static bool IsActived
        {
            get
            {
                if (_useAccount)
                {
                    return Passport.Passport.Instance.IsActive;
                }
                return false;
            }
        }

        public static bool IsLogged
        {
            get
            {
                if (_useAccount)
                {
                    return Passport.Passport.Instance.IsLogin;
                }
                return false;
            }
        }

        public static bool IsTrial
        {
            get
            {
                if (_useAccount)
                {
                    // IsTrial is the inverse of IsActived only while accounts are enabled; when
                    // they are off, both report false.
                    return !Passport.Passport.Instance.IsActive;
                }
                return false;
            }
        }

        public static string Email
        {
            get
            {
                if (!_useAccount)
                {
                    return "";
                }
                return Passport.Passport.Instance.Email;
            }
        }

        public static void Display(int type = 0)
        {
            // In package "2", an inactive user gets the trial warning instead of the account
            // window. Other packages show the account window only when accounts are enabled.
            if (AppConfig.PackageType == "2")
            {
                if (IsActived)
                {
                    Passport.Passport.Instance.ShowAccountWindow(false);
                }
                else
                {
                    RegisterMgr.WarnTrial(null, false, 0, false);
                }
            }
            else
            {
                if (_useAccount)
                {
                    Passport.Passport.Instance.ShowAccountWindow(false);
                }
            }
        }

        public static void DisplayMessageCenter(Control caller)
        {
        }

        public static void DisplayPurchase(string para = "")
        {
            // The first matching version flag wins. For example, a build that is both VelreDex and
            // using accounts takes the VelreDex branch and sets the purchase type first. When no
            // flag matches and accounts are off, the purchase URL opens in the browser.
            if (App.ConvertAnyMusicVersion)
            {
                FileManager.OpenWebUrl(Urls.Purchase);
            }
            else if (App.IsVelreDexVersion)
            {
                App.CommInfo.PurchaseType = enumPurchaseType.Payment;
                ShowInternalPurchaseWindow(para);
            }
            else if (App.IsLorroTraVersion)
            {
                ShowInternalPurchaseWindow(para);
            }
            else if (AppConfig.AppType == "freesoft100")
            {
                FileManager.OpenWebUrl(Urls.Purchase);
            }
            else if (App.IsDrateVan)
            {
                Passport.Passport.Instance.ShowActiveWindow();
            }
            else if (UseAccount)
            {
                ShowInternalPurchaseWindow(para);
            }
            else
            {
                FileManager.OpenWebUrl(Urls.Purchase);
            }
        }

        public static void ShowInternalPurchaseWindow(string para = "")
        {
            int paraType = 0;
            // Only the exact string "VipForTextAudioConvert" maps to type 2. Any other value,
            // including the empty default, passes 0.
            if (para == "VipForTextAudioConvert")
            {
                paraType = 2;
            }
            Passport.Passport.Instance.ShowInternalPurchaseWindow(paraType, "", "");
        }

        static void InitPassport(Form parentForm)
        {
            // The re-raised events carry a null sender and empty arguments, so listeners learn
            // only that a change happened and must query the properties for details.
            Passport.Passport.Instance.OnPassportAccountWillExpire += (p, e) =>
            {
                log.Info("Passport will expire.");
                PassportWillExpire(null, EventArgs.Empty);
            };
            Passport.Passport.Instance.OnPassportActivatedStatusChanged += (sender1, e1) =>
            {
                PassportActivatedStatusChanged?.Invoke();
            };
            Passport.Passport.Instance.OnPassportLoginedStatusChanged += (sender2, e2) =>
            {
            };
        }
    }

}
