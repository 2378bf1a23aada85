/*
 * Runs a whole conversion session synchronously inside its constructor, so the creating thread is
 * busy until every unit is done or stopped. It first picks the conversion units from the play
 * list. For each unit it builds a ConvertFileInfo from the row's settings and edits, starts the
 * native engine, polls it every 300 ms and reports to the main window through SendMessage. Stop
 * requests arrive through static flags in UPubRecord: G_NConvertTaskStopSign ends the current unit
 * and is cleared after it, and G_NConvertTaskStopAll also ends the session.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using VideoConVerterApp.CustContrls;
using VideoConVerterApp.Public;

namespace VideoConVerterApp.Convercer
{
    /// <summary>
    /// Converts the play list through the engine on the thread that creates it, and reports the
    /// session to the main form with UM_* messages. Each unit is a top-level row, a merge group
    /// whose children are joined into one output, or one segment of a clip group.
    /// </summary>
    class ConverterThread
    {
        /// <summary>
        /// Message ids sent to MainHandle. SESSIONBEGIN and SESSIONDONE enclose the session,
        /// FILEBEGIN and FINALREPORT enclose each unit, and OCCUPY carries progress while a unit
        /// runs.
        /// </summary>
        private const int UM_FINALREPORT = 1124;
        private const int UM_SESSIONDONE = 1125;
        private const int UM_SESSIONBEGIN = 1126;
        private const int UM_FILEBEGIN = 1127;
        private const int UM_OCCUPY = 2124;

        private IntPtr MainHandle;

        public ConverterThread(MainForm mainform, IntPtr handle)
        {
            MainHandle = handle;
            UConut.SendMessage(MainHandle, UM_SESSIONBEGIN, IntPtr.Zero, IntPtr.Zero);
            // 列表在转换中不可编辑, 先取出转换单元
            List<PlayListItem> units = new List<PlayListItem>();
            foreach (PlayListItem item in mainform.playListView.ItemList)
            {
                // A top-level row is a unit if it is a plain file or a joined group; a child row
                // is a unit only when its group is not joined. For example, a clip group without
                // IsClipMerge that has three segments yields three units and none for the group
                // row, while a merge group yields one unit and none for its children.
                if (item.NodeParent == null ? !item.IsItemGroup || Joined(item) : !Joined(item.NodeParent))
                    units.Add(item);
            }
            foreach (PlayListItem unit in units)
            {
                // This is checked only between units; inside a unit the poll loop handles it. The
                // flag is not cleared here, so it also skips every later unit.
                if (UPubRecord.G_NConvertTaskStopAll == 1)
                    break;
                ConvertUnit(mainform, unit);
            }
            // This is sent after a stop-all break too, so the main form sees the session end
            // either way.
            UConut.SendMessage(MainHandle, UM_SESSIONDONE, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// A merge group is converted as one output; the segments of a clip group each on their own.
        /// </summary>
        private static bool Joined(PlayListItem group)
        {
            // Any group that is not a clip group counts as joined; a clip group counts as joined
            // only when IsClipMerge is set.
            return !group.ClipItem || group.IsClipMerge;
        }

        /// <summary>
        /// The pieces of a unit: the children of a group, else the row's own file and range.
        /// </summary>
        private static List<UPubRecord.PlayFileInfo> Pieces(MainForm mainform, PlayListItem unit)
        {
            List<PlayListItem> rows = new List<PlayListItem>();
            // Children are found by scanning the whole list for rows whose NodeParent is this
            // group, so the pieces keep list order.
            if (unit.IsItemGroup)
                rows = mainform.playListView.ItemList.FindAll(item => item.NodeParent == unit);
            else
                rows.Add(unit);
            List<UPubRecord.PlayFileInfo> pieces = new List<UPubRecord.PlayFileInfo>();
            foreach (PlayListItem row in rows)
            {
                // FileInforP points at unmanaged memory holding the row's InputFileInfo. Only its
                // filename is used, paired with the row's own start and end times.
                UPubRecord.InputFileInfo info = (UPubRecord.InputFileInfo)Marshal.PtrToStructure(row.FileInforP, typeof(UPubRecord.InputFileInfo));
                UPubRecord.PlayFileInfo piece = new UPubRecord.PlayFileInfo();
                piece.fileName = info.filename;
                piece.startTime = row.StartTime;
                piece.endTime = row.EndTime;
                pieces.Add(piece);
            }
            return pieces;
        }

        /// <summary>
        /// The engine's value of the row's choice in settings list i, in SettingForm's order.
        /// </summary>
        private static string Setting(PlayListItem unit, int i)
        {
            // A row with fewer than i+1 settings lists gives an empty string for that engine
            // field.
            if (unit.CusConfig.Count <= i)
                return "";
            ProFile.Controls.ProfilesForm.TagConfigItem config = unit.CusConfig[i];
            // defaultValue holds the chosen index as text. For example, "2" selects ListItems[2],
            // and that item's m_strValue is passed to the engine.
            return config.ListItems[Convert.ToInt32(config.defaultValue)].m_strValue;
        }

        private void ConvertUnit(MainForm mainform, PlayListItem unit)
        {
            UPubRecord.ConvertFileInfo info = new UPubRecord.ConvertFileInfo();
            // Joins the output folder, the row's video name and its extension with a backslash and
            // a dot.
            info.outFile = SysSetInfo.SysUserSetInfo.OutPutPath + "\\" + unit.VideoName + "." + unit.VideoConverterExtName;
            info.mediaType = unit.TypeC;
            info.format = unit.VideoConverterTypeFormat;
            info.frameSize = Setting(unit, 0);
            info.frameRate = Setting(unit, 1);
            info.videoCodec = Setting(unit, 2);
            info.videoBitrate = Setting(unit, 3);
            info.audioCodec = Setting(unit, 4);
            info.audioBitrate = Setting(unit, 5);
            info.sampleRate = Setting(unit, 6);
            info.channels = Setting(unit, 7);
            // CropRect 的 X 为左, Y 为右, Width 为上, Height 为下
            info.leftCrop = unit.EditInfo.CropRect.X;
            info.rightCrop = unit.EditInfo.CropRect.Y;
            info.upCrop = unit.EditInfo.CropRect.Width;
            info.buttonCrop = unit.EditInfo.CropRect.Height;
            info.effect = unit.EditInfo.Effect;
            info.brightness = unit.EditInfo.EffBrigh;
            info.contrast = unit.EditInfo.EffCont;
            info.saturation = unit.EditInfo.EffSatur;
            info.horizontalFlip = unit.EditInfo.useHorizontalFlip ? 1 : 0;
            info.verticalFlip = unit.EditInfo.useVerticalFlip ? 1 : 0;
            info.volume = unit.EditInfo.Volume;
            List<UPubRecord.PlayFileInfo> pieces = Pieces(mainform, unit);

            UPubRecord.TCurrentConvertVideo current = new UPubRecord.TCurrentConvertVideo();
            current.Name = unit.VideoName;
            // Both blocks live in unmanaged memory so their addresses can travel in message
            // parameters. SendMessage returns only after the main window has handled the message,
            // so reportPtr can be rewritten on each poll, and both blocks are freed once the final
            // report is sent.
            IntPtr currentPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(UPubRecord.TCurrentConvertVideo)));
            Marshal.StructureToPtr(current, currentPtr, false);
            IntPtr reportPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(UPubRecord.TProgressReport)));
            // wParam carries the unit's length and lParam the name block, which FINALREPORT sends
            // again.
            UConut.SendMessage(MainHandle, UM_FILEBEGIN, (IntPtr)unit.VideoTimeLength, currentPtr);

            // A nonzero return means the engine did not start. The poll loop is then skipped and
            // that value is reported as the result.
            int result = UFun_Dll.StartConvert(ref info, pieces.ToArray(), pieces.Count);
            if (result == 0)
            {
                // GetConvertResult stays negative while the engine runs. The first value of zero
                // or above ends the loop and becomes the unit's result.
                while ((result = UFun_Dll.GetConvertResult()) < 0)
                {
                    // StopConvert is called on every poll while either flag is set, until the
                    // engine reports a result.
                    if (UPubRecord.G_NConvertTaskStopSign == 1 || UPubRecord.G_NConvertTaskStopAll == 1)
                        UFun_Dll.StopConvert();
                    UPubRecord.TProgressReport report = new UPubRecord.TProgressReport();
                    report.TotalConvertedTime = UFun_Dll.GetConvertProgress();
                    Marshal.StructureToPtr(report, reportPtr, false);
                    UConut.SendMessage(MainHandle, UM_OCCUPY, reportPtr, IntPtr.Zero);
                    Thread.Sleep(300);
                }
            }
            // 用户停止的不作为错误报告
            if (UPubRecord.G_NConvertTaskStopSign == 1)
                result = 0;
            // The result goes in wParam and currentPtr is reused in lParam, so the name block must
            // stay allocated until this call returns.
            UConut.SendMessage(MainHandle, UM_FINALREPORT, (IntPtr)result, currentPtr);
            // This flag is cleared per unit, so a single stop ends only the unit it was raised
            // during; the stop-all flag is left set.
            UPubRecord.G_NConvertTaskStopSign = 0;
            Marshal.FreeHGlobal(reportPtr);
            Marshal.FreeHGlobal(currentPtr);
        }
    }
}
