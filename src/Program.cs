/*
 * Starts the application. It fills the static ReleaseInfo fields from GetSysInfor and derives the
 * registry, AppData and Documents paths from them. It then creates the folders it needs, reads
 * version data from UpdateList.xml beside the executable, and loads language, skin and user
 * settings. Last, it runs a native license check before opening MainForm. CompanyName and
 * ProdectName must be set before any path is built, and BuyInfo.getBuyNowUrl later reads the IDs,
 * names and LinkID stored here. MainForm runs unless the first check returns 10053; the license
 * result only sets ReleaseInfo.IsRegist.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using static VideoConVerterApp.ShowMessage;
using RegistInfo;
using VideoConVerterApp.Public;
namespace VideoConVerterApp
{
    static class Program
    {       
        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded COM apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            #region //获取版本
            
			// These calls must come before any window is created;
			// SetCompatibleTextRenderingDefault throws once one exists.
			Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //获取软件分类、ID等信息
            ReleaseInfo.VersionType = ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.Version_Type);
            ReleaseInfo.ProductType = ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.Product_Type);
            ReleaseInfo.ProdectName = ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.Product_Name);
            ReleaseInfo.ProductID = ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.Product_ID);
            ReleaseInfo.CompanyID = ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.Vendor_ID);
            ReleaseInfo.CompanyName = ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.Company_Name);
            ReleaseInfo.RegistName = ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.Registry_Name);
            ReleaseInfo.ProductPage = ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.Product_Page);
            ReleaseInfo.ProductHelp = ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.Help_URL);
            ReleaseInfo.UpgradeURL = ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.Upgrade_URL);
            ReleaseInfo.ReleaseURL = ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.Release_URL);
            ReleaseInfo.SupportURL = ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.Support_URL);
            // Convert.ToBoolean maps null to false and accepts only "true" or "false" in any case;
            // other text throws here at startup.
            ReleaseInfo.IsR = Convert.ToBoolean(ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.IsR));
            ReleaseInfo.LinkID = ReleaseInfo.GetSysInfor(ReleaseInfo.TSysInfor.LinkID);

            //注册表路径
            ReleaseInfo.KeyPath = "Software\\" + ReleaseInfo.CompanyName + "\\" + ReleaseInfo.ProdectName + "\\reg";

            Application.SetCompatibleTextRenderingDefault(false);

            //用户初始化数据
            SysSetInfo.SysUserSetInfo.ApPathStr = Application.StartupPath + "\\";//应用程序路径
            // The path ends in a backslash so the settings file name on the next line can be
            // appended directly.
            SysSetInfo.SysUserSetInfo.AppDataPathStr = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + ReleaseInfo.CompanyName + "\\" + ReleaseInfo.ProdectName + "\\";//AppData路径
            SysSetInfo.UserSetupFilePath = SysSetInfo.SysUserSetInfo.AppDataPathStr + "VideoSetting.bat";//保存用户设置文件的路径

            //判断AppData路径是否存在
            if (!Directory.Exists(SysSetInfo.SysUserSetInfo.AppDataPathStr))
            {
                // CreateDirectory also creates any missing parent folders, such as the company
                // folder.
                Directory.CreateDirectory(SysSetInfo.SysUserSetInfo.AppDataPathStr);
            }

            //取得版本信息
            var nowFileStr = Application.StartupPath + "\\UpdateList.xml";
            // Version data is optional; without the file, Version and CreateTime are left as they
            // were.
            if (File.Exists(nowFileStr))
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(nowFileStr);

                XmlNode node;
                XmlElement element;

                // Both nodes must exist: a missing one leaves element null, and reading InnerText
                // then throws.
                node = xmldoc.SelectSingleNode("/AutoUpdater/Application/Version");
                element = (XmlElement)node;
                ReleaseInfo.Version = element.InnerText;

                node = xmldoc.SelectSingleNode("/AutoUpdater/Updater/LastUpdateTime");
                element = (XmlElement)node;
                ReleaseInfo.CreateTime = element.InnerText;

            }

           
            //导入语言包
            SysSetInfo.LoadLangType();

            //加载皮肤
            SysSetInfo.LoadSkinType();        

            //创建我的video目录及Video下面的picture目录
            var nowGetFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + ReleaseInfo.CompanyName + "\\" + ReleaseInfo.ProdectName;
            if (!nowFileStr.Contains(nowGetFolder))
            {
                // CreateDirectory does nothing for folders that already exist, so running it on
                // every start is harmless.
                Directory.CreateDirectory(nowGetFolder);
                Directory.CreateDirectory(nowGetFolder + "\\Picture");
            }

            //输出目录
            SysSetInfo.SysUserSetInfo.OutPutPath = nowGetFolder;
            

            // An existing settings file is loaded; otherwise the defaults below are set in memory
            // only.
            if (File.Exists(SysSetInfo.UserSetupFilePath))
            {
                SysSetInfo.LoadSetup();
            }
            else
            {
                SysSetInfo.SysUserSetInfo.Options.SkinStr = "Default";
                SysSetInfo.SysUserSetInfo.Options.LangStr = "en_us";
                SysSetInfo.SysUserSetInfo.Options.SnapShotDir = nowGetFolder + "\\Picture";
                SysSetInfo.SysUserSetInfo.Options.PicFormat = "Jpg";
                SysSetInfo.SysUserSetInfo.VideoTypeId = 1020;
            }

            //校验License
            RegistrationInfo RegC = new RegistrationInfo();
            // The first check passes a default RegistrationInfo; a return of 10053 shows an error
            // and exits before any form opens.
            int nID = NativeMethods.checkRegCode(ref RegC);
            if (10053 == nID)
            {
                MsgBox.Show("Error", " System has been broken!.", PicType.right, MessageBoxButtons.OK);
                Application.Exit();
                return;
            }
            else if (ReleaseInfo.VersionType.Equals("Std"))
            {
                // Only the "Std" version type reads a stored user name and license from the
                // current user's KeyPath; every other type runs unregistered.
                RegistryKeys MyReg = new RegistryKeys("CURRENT_USER");
                String nowUserNameStr = string.Empty;
                String nowLicenseStr = string.Empty;

                nowUserNameStr = MyReg.GetRegVal(ReleaseInfo.KeyPath, ReleaseInfo.KeyName_Regname, nowUserNameStr);
                nowLicenseStr = MyReg.GetRegVal(ReleaseInfo.KeyPath, ReleaseInfo.KeyName_License, nowLicenseStr);

                // The fixed company and product fields are passed to the native check together
                // with the stored name and license code.
                RegistrationInfo RegF = new RegistrationInfo();
                RegF.companyName = "008700900092";
                RegF.productName = "01210111010901010114010501200110012101070123011601040120";
                RegF.userName = nowUserNameStr;
                RegF.md5LicenseCode = nowLicenseStr;

                int nRt = NativeMethods.checkRegCode(ref RegF);
                // The filled structure is copied into unmanaged memory so its address can be
                // handed to SetConverterRegInfo; this happens whatever the check returned.
                IntPtr ptrWnd = System.Runtime.InteropServices.Marshal.AllocHGlobal(
                        System.Runtime.InteropServices.Marshal.SizeOf(
                        typeof(RegistInfo.RegistrationInfo)));
                System.Runtime.InteropServices.Marshal.StructureToPtr(RegF, ptrWnd, false);
                UFun_Dll.SetConverterRegInfo(ptrWnd);
                // A return of 0 means registered (IsRegist 0); any other value sets IsRegist to 1,
                // and both cases open the same MainForm.
                if (nRt == 0) //Reg
                {
                    ReleaseInfo.IsRegist = 0;
                    Application.Run(new MainForm());
                }
                else  //Unregist 
                {
                    ReleaseInfo.IsRegist = 1;
                    Application.Run(new MainForm());
                }
            }
            else
            {
                // Version types other than "Std" skip the stored-license check and always run as
                // unregistered.
                ReleaseInfo.IsRegist = 1;
                Application.Run(new MainForm());
            }
            #endregion
            
        }
		
    }
}
