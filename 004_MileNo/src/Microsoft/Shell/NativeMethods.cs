/*
 * Wraps the shell's command-line splitter so one command-line string comes back as a managed
 * string array. It reads the unmanaged pointer array that the native call returns, then frees that
 * block.
 */
namespace Microsoft.Shell {
    using System;
    using System.Security;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using MARSHALINT = System.Runtime.InteropServices.UnmanagedType;
    
    [SuppressUnmanagedCodeSecurity]
    internal static class NativeMethods {
        public delegate IntPtr MessageHandler(WM uMsg, IntPtr wParam, IntPtr lParam, out bool handled);
        
        [DllImport("shell32.dll", EntryPoint = "CommandLineToArgvW", CharSet = CharSet.Unicode)]
        private static extern IntPtr _CommandLineToArgvW([MarshalAs(MARSHALINT.LPWStr)] string cmdLine, out int numArgs);
        
        [DllImport("kernel32.dll", EntryPoint = "LocalFree", SetLastError = true)]
        private static extern IntPtr _LocalFree(IntPtr hMem);
        
        public static string[] CommandLineToArgvW(string cmdLine) {
            IntPtr argv = IntPtr.Zero;
            try {
                int numArgs = 0;
                argv = _CommandLineToArgvW(cmdLine, out numArgs);
                // A zero result means the native split failed. It is reported as a Win32Exception,
                // and the finally block still runs.
                if (argv == IntPtr.Zero) {
                    throw new Win32Exception();
                }
                string[] result = new string[numArgs];
                for (int i = 0; (i < numArgs); i++) {
                    // Each entry is one pointer-sized slot, so slot i sits at byte offset i times
                    // the pointer size; for example, the third argument is at offset 16 in a
                    // 64-bit process.
                    IntPtr currArg = Marshal.ReadIntPtr(argv, (i * Marshal.SizeOf(typeof(IntPtr))));
                    result[i] = Marshal.PtrToStringUni(currArg);
                }
                return result;
            }
            finally {
                // Frees the whole block in one call after every string has been copied into
                // managed memory, and also when the split threw.
                _LocalFree(argv);
            }
        }
    }
}
