using System.Runtime.InteropServices;

namespace RegistInfo
{
    /// <summary>
    /// The licence check. checkRegCode returns 0 for a valid licence and 10053 for a broken one;
    /// any other value means unregistered.
    /// </summary>
    static class NativeMethods
    {
        [DllImport("LicenseCheck.dll")]
        public static extern int checkRegCode(ref RegistrationInfo info);
    }
}
