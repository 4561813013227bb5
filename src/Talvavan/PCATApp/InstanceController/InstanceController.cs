/*
 * Keeps a table of running instances, shared between processes, in a memory-mapped file in the
 * temp folder. Init must run first: it claims one record for this process, and the Update and
 * Remove methods write only into that record. Lookups scan the other records for a device handle
 * and skip those whose process has exited. All access in this process goes through one lock.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;
using Talvavan.Logging;

namespace Talvavan.PCATApp.InstanceController
{
    /// <summary>
    /// Registry of the running PCAT instances, shared between processes through a memory-mapped
    /// file in the temp folder. Each instance has one record: its process id, its main window
    /// handle and the handle of the device it has connected (0 for none).
    /// </summary>
    public static class InstanceController
    {
        public const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// The file holds 64 records of 24 bytes, 1536 bytes in all. Record r starts at r * 24, so
        /// record 2's device handle sits at 2 * 24 + 16 = 64.
        /// </summary>
        private const int RecordCount = 64;
        private const int RecordSize = 24;
        private const int WindowOffset = 8;
        private const int DeviceOffset = 16;

        private static readonly object registryLock = new object();
        private static MemoryMappedFile registryFile;
        private static MemoryMappedViewAccessor registry;
        /// <summary>
        /// -1 means no record has been claimed, and WriteOwn then writes nothing.
        /// </summary>
        private static int ownRecord = -1;

        public enum CopyDataMessagesEnum
        {
            RECEIVE_CLI_DATA = 2
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Opens the registry named mmfName and takes a record for this process: a free one, or
        /// one left by an instance that is no longer running.
        /// </summary>
        public static bool Init(string mmfName)
        {
            try
            {
                lock (registryLock)
                {
                    var file = new FileStream(Path.Combine(Path.GetTempPath(), mmfName + ".mmf"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                    // The file is grown to the full table size so that the mapping covers every
                    // record.
                    if (file.Length < RecordCount * RecordSize)
                    {
                        file.SetLength(RecordCount * RecordSize);
                    }
                    registryFile = MemoryMappedFile.CreateFromFile(file, null, RecordCount * RecordSize, MemoryMappedFileAccess.ReadWrite,
                        null, HandleInheritability.None, false);
                    registry = registryFile.CreateViewAccessor();

                    long processId = Process.GetCurrentProcess().Id;
                    for (int record = 0; record < RecordCount; record++)
                    {
                        long owner = registry.ReadInt64(record * RecordSize);
                        /// <summary>
                        /// The first record that is empty, already this process's, or left by an
                        /// exited process is taken. Its window and device fields are cleared so
                        /// that nothing a dead owner left behind carries over.
                        /// </summary>
                        if (owner == 0 || owner == processId || !IsRunning(owner))
                        {
                            ownRecord = record;
                            registry.Write(record * RecordSize, processId);
                            registry.Write(record * RecordSize + WindowOffset, 0L);
                            registry.Write(record * RecordSize + DeviceOffset, 0L);
                            return true;
                        }
                    }
                    // All 64 records belong to running processes, so ownRecord stays -1 and the
                    // Update methods do nothing.
                    Logger.LogError("No free record in the PCAT instance registry");
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, "Exception in InstanceController.Init()");
            }
            return false;
        }

        public static void UpdateWindowHandle(IntPtr windowHandle) => WriteOwn(WindowOffset, windowHandle.ToInt64());

        public static void UpdateDeviceHandle(long deviceHandle) => WriteOwn(DeviceOffset, deviceHandle);

        public static void RemoveInstance()
        {
            WriteOwn(0, 0L);
            // Later writes are ignored until Init claims a record again.
            ownRecord = -1;
        }

        public static bool IsConnectedToOtherInstance(long deviceHandle) => FindOtherRecord(deviceHandle) >= 0;

        /// <summary>
        /// The main window of another running instance that holds the device, IntPtr.Zero if none.
        /// </summary>
        public static IntPtr FindWindowHandle(long deviceHandle)
        {
            lock (registryLock)
            {
                int record = FindOtherRecord(deviceHandle);
                // FindOtherRecord takes the same lock again. Monitor locks are reentrant, so the
                // search and the read happen under one hold.
                return record < 0 ? IntPtr.Zero : new IntPtr(registry.ReadInt64(record * RecordSize + WindowOffset));
            }
        }

        private static int FindOtherRecord(long deviceHandle)
        {
            lock (registryLock)
            {
                // The loop returns -1 at once when the registry is not open or the handle is 0 or
                // less. A handle of 0, which means no device, therefore never matches.
                for (int record = 0; registry != null && deviceHandle > 0 && record < RecordCount; record++)
                {
                    long owner = registry.ReadInt64(record * RecordSize);
                    /// <summary>
                    /// The caller's own record is skipped. Records of processes that have exited
                    /// are ignored even if they still hold the handle.
                    /// </summary>
                    if (record != ownRecord && owner != 0 && registry.ReadInt64(record * RecordSize + DeviceOffset) == deviceHandle && IsRunning(owner))
                    {
                        return record;
                    }
                }
                return -1;
            }
        }

        private static void WriteOwn(int offset, long value)
        {
            lock (registryLock)
            {
                if (registry != null && ownRecord >= 0)
                {
                    registry.Write(ownRecord * RecordSize + offset, value);
                }
            }
        }

        private static bool IsRunning(long processId)
        {
            try
            {
                // GetProcessById throws ArgumentException when no process has the id, and that
                // case counts as not running.
                return !Process.GetProcessById((int)processId).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }
}
