/*
 * Creates one taskbar COM object in a static field on first use. SetState forwards the caller's
 * window handle and state to that object's SetProgressState. Only the no-progress and
 * indeterminate states are offered.
 */
using System;
using System.Runtime.InteropServices;

namespace Belvino.AppInstaller.Common
{
    /// <summary>
    /// Shows the loading state on the window's taskbar button through the shell's ITaskbarList3.
    /// </summary>
    public static class TaskbarProgress
    {
        #region Public Enums

        public enum TaskbarStates
        {
            NoProgress = 0,
            /// <summary>
            /// These values go to the shell unchanged, so they must stay equal to its
            /// progress-state flags.
            /// </summary>
            Indeterminate = 0x1
        }

        #endregion Public Enums

        #region Private Types

        /// <summary>
        /// COM calls interface methods by slot, so every method must stay declared in the shell's
        /// order, base interfaces first. Removing or reordering one would make SetProgressState
        /// call a different method.
        /// </summary>
        [ComImport]
        [Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface ITaskbarList3
        {
            // ITaskbarList
            [PreserveSig]
            void HrInit();
            [PreserveSig]
            void AddTab(IntPtr hwnd);
            [PreserveSig]
            void DeleteTab(IntPtr hwnd);
            [PreserveSig]
            void ActivateTab(IntPtr hwnd);
            [PreserveSig]
            void SetActiveAlt(IntPtr hwnd);

            // ITaskbarList2
            [PreserveSig]
            void MarkFullscreenWindow(IntPtr hwnd, [MarshalAs(UnmanagedType.Bool)] bool fFullscreen);

            // ITaskbarList3
            [PreserveSig]
            void SetProgressValue(IntPtr hwnd, ulong ullCompleted, ulong ullTotal);
            [PreserveSig]
            void SetProgressState(IntPtr hwnd, TaskbarStates state);
        }

        [ComImport]
        [Guid("56fdf344-fd6d-11d0-958a-006097c9a090")]
        [ClassInterface(ClassInterfaceType.None)]
        private class TaskbarInstance
        {
        }

        #endregion Private Types

        #region Private Fields

        /// <summary>
        /// The static initializer builds this object. If creating it fails, the first use of the
        /// class throws TypeInitializationException.
        /// </summary>
        private static readonly ITaskbarList3 m_taskbarInstance = (ITaskbarList3)new TaskbarInstance();

        #endregion Private Fields

        #region Public Methods

        public static void SetState(IntPtr windowHandle, TaskbarStates taskbarState)
        {
            m_taskbarInstance.SetProgressState(windowHandle, taskbarState);
        }

        #endregion Public Methods
    }
}
