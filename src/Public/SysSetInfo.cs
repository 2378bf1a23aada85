using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace VideoConVerterApp.Public
{
    /// <summary>
    /// 系统设置: the user's settings for the whole program, the languages and skins found beside
    /// the program, and the settings file, which is one UserSetUp record.
    /// </summary>
    public static class SysSetInfo
    {
        //选项窗体中的设置
        public struct TOptions
        {
            public string SkinStr;          //皮肤 (文件夹名)
            public string LangStr;          //语言 (语言文件名, 如 en_us)
            public string SnapShotDir;      //截图目录
            public string PicFormat;        //截图格式 Jpg/Bmp/Png
        }

        public struct TUserSetInfo
        {
            public string ApPathStr;        //应用程序路径
            public string AppDataPathStr;   //AppData路径
            public string OutPutPath;       //输出目录
            public int VideoTypeId;          //最后选择的转换类型
            public bool SetApplyToAll;      //设置应用到所有文件
            public TOptions Options;
            // The caption arrays keep the order of the name arrays, so a combo box position
            // indexes both.
            public string[] LangArr;
            public string[] LangArrCaption;
            public string[] SkinArr;
            public string[] SkinArrCaption;
        }

        public static TUserSetInfo SysUserSetInfo;

        //用户设置文件
        public static string UserSetupFilePath = "";

        // 语言文件: Language\<lang>.xml beside the program; the root's Caption is the shown name.
        public static string LangPath
        {
            get { return Path.Combine(Application.StartupPath, "Language"); }
        }

        //导入语言包
        public static void LoadLangType()
        {
            string[] files = Directory.GetFiles(LangPath, "*.xml");
            // Sorted, so en_us comes before fr_fr.
            Array.Sort(files, StringComparer.Ordinal);
            SysUserSetInfo.LangArr = new string[files.Length];
            SysUserSetInfo.LangArrCaption = new string[files.Length];
            for (int i = 0; i < files.Length; i++)
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(files[i]);
                SysUserSetInfo.LangArr[i] = Path.GetFileNameWithoutExtension(files[i]);
                SysUserSetInfo.LangArrCaption[i] = doc.DocumentElement.GetAttribute("Caption");
            }
        }

        //加载皮肤: every folder under skins is a skin, shown by its folder name
        public static void LoadSkinType()
        {
            string[] dirs = Directory.GetDirectories(Path.Combine(Application.StartupPath, "skins"));
            Array.Sort(dirs, StringComparer.Ordinal);
            SysUserSetInfo.SkinArr = new string[dirs.Length];
            for (int i = 0; i < dirs.Length; i++)
                SysUserSetInfo.SkinArr[i] = Path.GetFileName(dirs[i]);
            // OptionForm stores the shown text as SkinStr, so the caption is the folder name.
            SysUserSetInfo.SkinArrCaption = SysUserSetInfo.SkinArr;
        }

        //读取用户设置
        public static void LoadSetup()
        {
            UserSetUp.LoadFile(UserSetupFilePath);
            UserSetUp.SetUpStruct r = UserSetUp.SetupStructR;
            SysUserSetInfo.OutPutPath = r.OutPath;
            SysUserSetInfo.VideoTypeId = r.VideoTypeId;
            SysUserSetInfo.SetApplyToAll = r.SetApplyToAll;
            SysUserSetInfo.Options.SkinStr = r.SkinStr;
            SysUserSetInfo.Options.LangStr = r.LangStr;
            SysUserSetInfo.Options.SnapShotDir = r.SnapShotDir;
            SysUserSetInfo.Options.PicFormat = r.PicFormat;
        }

        //保存用户设置
        public static void SaveSetup()
        {
            UserSetUp.SetupStructR.OutPath = SysUserSetInfo.OutPutPath;
            UserSetUp.SetupStructR.VideoTypeId = SysUserSetInfo.VideoTypeId;
            UserSetUp.SetupStructR.SetApplyToAll = SysUserSetInfo.SetApplyToAll;
            UserSetUp.SetupStructR.SkinStr = SysUserSetInfo.Options.SkinStr;
            UserSetUp.SetupStructR.LangStr = SysUserSetInfo.Options.LangStr;
            UserSetUp.SetupStructR.SnapShotDir = SysUserSetInfo.Options.SnapShotDir;
            UserSetUp.SetupStructR.PicFormat = SysUserSetInfo.Options.PicFormat;
            UserSetUp.SaveFile(UserSetupFilePath);
        }
    }
}
