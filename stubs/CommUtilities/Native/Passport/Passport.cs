// Replaces the maker's sign-in and paid-time service (Zenvitor.CommUtilities.Native.Passport). A
// plain stand-in: nobody is ever signed in or activated and there is no paid time; the account,
// activation and purchase windows only say that this is not available. Paid time changes only
// through SetDurationForTest, which nothing but a test's own call uses.
using System;
using System.Drawing;
using System.Windows.Forms;
using log4net;

namespace Zenvitor.CommUtilities.Native.Passport
{
    public class Passport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Passport));

        private static IntPtr ownerHandle = IntPtr.Zero;

        public static Passport Instance { get; } = new Passport();

        private Passport()
        {
        }

        public event EventHandler OnPassportAccountWillExpire;
        public event EventHandler OnPassportActivatedStatusChanged;
        public event EventHandler OnPassportLoginedStatusChanged;

        public bool IsLogin
        {
            get { return false; }
        }

        public bool IsActive
        {
            get { return false; }
        }

        public string Email
        {
            get { return ""; }
        }

        /// <summary>
        /// Paid conversion time left, in seconds: 0 unless a test set it.
        /// </summary>
        public double Duration { get; private set; }

        /// <summary>
        /// For tests only: sets the paid time in seconds. The program itself never calls this.
        /// </summary>
        public void SetDurationForTest(double seconds)
        {
            Duration = seconds;
        }

        public static void UIInit(IntPtr owner, bool unused)
        {
            ownerHandle = owner;
            log.Info("Passport UI initialised (stand-in: never signed in).");
        }

        /// <summary>
        /// There is no account server: the paid time stays as it is.
        /// </summary>
        public void RefreshVipInfoFromServer()
        {
            log.InfoFormat("Passport refresh (stand-in): not signed in, duration {0}.", Duration);
        }

        public void ShowAccountWindow(bool unused)
        {
            ShowNotice("Sign-in is not available in this build. You stay signed out.");
        }

        public void ShowActiveWindow()
        {
            ShowNotice("Activation is not available in this build. The program stays unactivated.");
        }

        public void ShowInternalPurchaseWindow(int type, string para1, string para2)
        {
            log.InfoFormat("Purchase window refused (stand-in), type {0}.", type);
            ShowNotice("Purchasing is not available in this build. No paid time is added.");
        }

        /// <summary>
        /// A small window that does not block the caller, in place of the account web window.
        /// </summary>
        private static void ShowNotice(string text)
        {
            log.Info(text);
            var form = new Form
            {
                Text = "Account",
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterScreen,
                MaximizeBox = false,
                MinimizeBox = false,
                ShowInTaskbar = false,
                ClientSize = new Size(360, 110)
            };
            var label = new Label { Text = text, Location = new Point(12, 12), Size = new Size(336, 50) };
            var ok = new Button { Text = "OK", Location = new Point(273, 72) };
            ok.Click += (s, e) => form.Close();
            form.Controls.Add(label);
            form.Controls.Add(ok);
            form.AcceptButton = ok;
            Control owner = Control.FromHandle(ownerHandle);
            if (owner is Form && !owner.IsDisposed)
            {
                form.Show((Form)owner);
            }
            else
            {
                form.Show();
            }
        }
    }
}
