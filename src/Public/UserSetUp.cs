/*
 * Stores user settings as one fixed-size binary record: SetUpStruct is marshaled to unmanaged
 * memory and copied out as raw bytes, and loading does the reverse. LoadFile and SaveFile share
 * the static SetupStructR, so callers set its fields before SaveFile and read them after LoadFile.
 * The record is 1336 bytes. The five text fields hold 664 UTF-16 characters in all (1328 bytes),
 * followed by a 4-byte int and a bool marshaled as a 4-byte value.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace VideoConVerterApp.Public
{
    class UserSetUp
    {
        #region"读取和写入设置"
        //原始数据操作
        public static byte[] rawSerialize(object vObj)
        {
            // The size is the marshaled size, which includes the full fixed-length text fields,
            // not the managed object's size.
            int vRawSize = Marshal.SizeOf(vObj);
            IntPtr vBuff = Marshal.AllocHGlobal(vRawSize);
            Marshal.StructureToPtr(vObj, vBuff, false);
            byte[] rawDatas = new byte[vRawSize];
            Marshal.Copy(vBuff, rawDatas, 0, vRawSize);
            Marshal.FreeHGlobal(vBuff);
            return rawDatas;
        }

        public static SetUpStruct rawDeserialize(byte[] rawdatas)
        {
            Type vType = typeof(SetUpStruct);
            int vRawSize = Marshal.SizeOf(vType);
            // A buffer shorter than one record yields a default struct, with null strings, zero
            // and false, instead of a partial read.
            if (vRawSize > rawdatas.Length)
                return new SetUpStruct();
            IntPtr vBuff = Marshal.AllocHGlobal(vRawSize);

            Marshal.Copy(rawdatas, 0, vBuff, vRawSize);
            object vRetObj = Marshal.PtrToStructure(vBuff, vType);
            Marshal.FreeHGlobal(vBuff);
            return (SetUpStruct)vRetObj;
        }

        //读取数据
        // Strings are fixed-length UTF-16 fields, so the record has one size and holds the text
        // itself; a string longer than its field less one is cut.
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SetUpStruct 
        {
            /// <summary>
            /// SizeConst counts characters, so with the Unicode charset this field takes 520 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public String OutPath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public String SkinStr;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public String LangStr;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public String SnapShotDir;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public String PicFormat;
            public int VideoTypeId;
            /// <summary>
            /// Marshaled as a 4-byte value, so the record size stays a multiple of four.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)]
            public bool SetApplyToAll;
        }
        /// <summary>
        /// Shared state for LoadFile and SaveFile; it holds defaults until a load fills it.
        /// </summary>
        public static SetUpStruct SetupStructR = new SetUpStruct();

        /// <summary>
        /// 取得结构
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static bool LoadFile(string FileName)
        {
            byte[] nowBuf;
            // Opened for reading only, and closed even when a read fails.
            using (FileStream nowFs = new FileStream(FileName, FileMode.Open, FileAccess.Read))
            {
                // Each read fills at most one record's worth of bytes; an empty file leaves
                // SetupStructR unchanged, and the last record read wins.
                nowBuf = new byte[Marshal.SizeOf(SetupStructR)];
                while (nowFs.Read(nowBuf, 0, nowBuf.Length) > 0)
                {
                    SetupStructR = UserSetUp.rawDeserialize(nowBuf);
                }
            }
            return true;
        }

        /// <summary>
        /// 保存结构
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static bool SaveFile(string FileName)
        {
            byte[] vRawBufs;
            // FileMode.Create overwrites an existing file; an exception from opening it is not
            // caught here.
            FileStream vFs = new FileStream(FileName, FileMode.Create, FileAccess.Write);
            try
            {
                vRawBufs = UserSetUp.rawSerialize(SetupStructR);
                vFs.Write(vRawBufs, 0, vRawBufs.Length);
                vFs.Close();
                return true;
            }
            catch
            {
            }
            // Reached only after a serialize or write error, which is swallowed so the caller sees
            // false.
            vFs.Close();
            return false;
        }
        #endregion
    }
}
