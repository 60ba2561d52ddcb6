using System;
using System.Runtime.InteropServices;

namespace dravalix.common
{
    /// <summary>
    /// Progress shown on the window's taskbar button (the shell's ITaskbarList3). Other systems
    /// than Windows have no such button: there the calls do nothing.
    /// </summary>
    public static class TaskbarProgress
    {
        public enum TaskbarStates
        {
            NoProgress = 0,
            Indeterminate = 0x1,
            Normal = 0x2,
            Error = 0x4,
            Paused = 0x8
        }

        [ComImport]
        [Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface ITaskbarList3
        {
            [PreserveSig] void HrInit();
            [PreserveSig] void AddTab(IntPtr hwnd);
            [PreserveSig] void DeleteTab(IntPtr hwnd);
            [PreserveSig] void ActivateTab(IntPtr hwnd);
            [PreserveSig] void SetActiveAlt(IntPtr hwnd);
            [PreserveSig] void MarkFullscreenWindow(IntPtr hwnd, [MarshalAs(UnmanagedType.Bool)] bool fFullscreen);
            [PreserveSig] void SetProgressValue(IntPtr hwnd, ulong ullCompleted, ulong ullTotal);
            [PreserveSig] void SetProgressState(IntPtr hwnd, TaskbarStates state);
        }

        [ComImport]
        [Guid("56fdf344-fd6d-11d0-958a-006097c9a090")]
        [ClassInterface(ClassInterfaceType.None)]
        private class TaskbarInstance
        {
        }

        private static ITaskbarList3 taskbar;

        private static ITaskbarList3 Taskbar
        {
            get
            {
                if (taskbar == null && Environment.OSVersion.Platform == PlatformID.Win32NT
                    && Environment.OSVersion.Version >= new Version(6, 1))
                {
                    taskbar = (ITaskbarList3)new TaskbarInstance();
                    taskbar.HrInit();
                }
                return taskbar;
            }
        }

        public static void SetState(IntPtr windowHandle, TaskbarStates state)
        {
            if (Taskbar != null)
                Taskbar.SetProgressState(windowHandle, state);
        }

        public static void SetValue(IntPtr windowHandle, double progressValue, double progressMax)
        {
            if (Taskbar != null)
                Taskbar.SetProgressValue(windowHandle, (ulong)progressValue, (ulong)progressMax);
        }
    }
}
