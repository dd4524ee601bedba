using System;
using System.Security.Principal;
using System.Windows.Forms;

namespace StartScreenTilesColorChanger
{
    static class UACTools
    {
        private const int BCM_SETSHIELD = 0x160C;

        /// <summary>
        /// True when the program runs as a member of the Administrators role, so that writing
        /// beside another program needs no UAC prompt.
        /// </summary>
        public static bool IsElevated()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Puts the UAC shield on a button with FlatStyle.System. The message goes to the button's
        /// own window procedure through its NativeWindow, which needs no user32 import.
        /// </summary>
        public static void ShowShield(Button button)
        {
            var message = Message.Create(button.Handle, BCM_SETSHIELD, IntPtr.Zero, (IntPtr)1);
            NativeWindow.FromHandle(button.Handle).DefWndProc(ref message);
        }
    }
}
