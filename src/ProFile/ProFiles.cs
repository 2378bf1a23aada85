using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ProFile.Controls.ProfilesForm;
using Profile;

namespace ProFile.Controls
{
    /// <summary>
    /// The drop-down profile picker of the play list. IniPro loads the icon sheets
    /// (ProIconXMLPath), the groups (ProMainXMLPath) and the profile files (*.xml in the folder
    /// ProSubXMLPath); the picker shows the Temp lists, which start as copies of the full lists.
    /// ShowE opens it under a row; choosing a profile raises Profilesform.SubClick and closes it.
    /// </summary>
    public class ProFiles : ToolStripDropDown
    {
        /// <summary>
        /// One profile group; icon is an index into MenuIconsList.
        /// </summary>
        public class ProFileMenu
        {
            public int id;
            public string title;
            public int icon;
        }

        public string ProIconXMLPath = "";                                  //图标配置文件
        public string ProMainXMLPath = "";                                  //分组配置文件
        public string ProSubXMLPath = "";                                   //配置文件目录
        public Control control;                                             //打开选择器的控件
        public ProfilesFrm Profilesform = new ProfilesFrm();
        public List<ProFileMenu> ProFileMenuRList = new List<ProFileMenu>();
        public List<ProfileIcon> ProFileSubRList = new List<ProfileIcon>();
        public List<ProFileMenu> TempProFileMenuRList = new List<ProFileMenu>();    //显示的分组
        public List<ProfileIcon> TempProFileSubRList = new List<ProfileIcon>();     //显示的配置
        public List<Rectangle> MenuIconsList = new List<Rectangle>();
        public Bitmap MenuIconsImage;
        public List<Rectangle> ProfileIconsExList = new List<Rectangle>();
        public Bitmap ProfileIconsExImage;

        public ProFiles()
        {
            Profilesform.Size = new Size(500, 450);
            ToolStripControlHost host = new ToolStripControlHost(Profilesform);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            // A fixed size: under Mono an autosized host shrinks the form at every layout.
            host.AutoSize = false;
            host.Size = Profilesform.Size;
            Items.Add(host);
            // Mono's host disposes the form from its finalizer, which fails once the display is
            // gone at exit.
            System.GC.SuppressFinalize(host);
            // Closing first, so the handlers added later run with the picker already shut.
            Profilesform.SubClick += delegate { Close(); };
            Profilesform.CustBtn.Click += delegate { Close(); };
        }

        public void IniPro()
        {
            ProFileMenuRList.Clear();
            ProFileSubRList.Clear();
            MenuIconsList.Clear();
            ProfileIconsExList.Clear();

            XmlDocument doc = LoadXml(ProIconXMLPath);
            string dir = ProIconXMLPath.Substring(0, ProIconXMLPath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            MenuIconsImage = LoadSheet((XmlElement)doc.DocumentElement.SelectSingleNode("MenuIcons"), dir, MenuIconsList);
            ProfileIconsExImage = LoadSheet((XmlElement)doc.DocumentElement.SelectSingleNode("ProfileIconsEx"), dir, ProfileIconsExList);

            foreach (XmlElement n in LoadXml(ProMainXMLPath).DocumentElement.SelectNodes("Group"))
            {
                ProFileMenu item = new ProFileMenu();
                item.id = int.Parse(n.GetAttribute("Id"));
                item.title = n.GetAttribute("Title");
                item.icon = int.Parse(n.GetAttribute("Icon"));
                ProFileMenuRList.Add(item);
            }

            foreach (string file in Directory.GetFiles(ProSubXMLPath, "*.xml"))
            {
                XmlElement p = LoadXml(file).DocumentElement;
                ProfileIcon pro = new ProfileIcon();
                pro.Id = int.Parse(p.GetAttribute("Id"));
                pro.Name = p.GetAttribute("Name");
                pro.Group = int.Parse(p.GetAttribute("Group"));
                pro.Icon = int.Parse(p.GetAttribute("Icon"));
                pro.Format = p.GetAttribute("Format");
                pro.ExtName = p.GetAttribute("ExtName");
                pro.Device = p.GetAttribute("Device");
                pro.Type = p.GetAttribute("Type");
                pro.CusConfigList = new List<TagConfigItem>();
                foreach (XmlElement c in p.SelectNodes("Config"))
                {
                    TagConfigItem config = new TagConfigItem();
                    config.defaultValue = c.GetAttribute("Default");
                    config.ListItems = new List<VideoConVerterApp.Public.TreadFun.TListItem>();
                    foreach (XmlElement i in c.SelectNodes("Item"))
                    {
                        VideoConVerterApp.Public.TreadFun.TListItem li;
                        li.m_strName = i.GetAttribute("Name");
                        li.m_strValue = i.GetAttribute("Value");
                        config.ListItems.Add(li);
                    }
                    pro.CusConfigList.Add(config);
                }
                ProFileSubRList.Add(pro);
            }
            ProFileSubRList.Sort(delegate(ProfileIcon a, ProfileIcon b) { return a.Id.CompareTo(b.Id); });

            TempProFileMenuRList.Clear();
            TempProFileMenuRList.AddRange(ProFileMenuRList);
            TempProFileSubRList.Clear();
            TempProFileSubRList.AddRange(ProFileSubRList);
            Profilesform.ItemsClear();
            AddProMain();
            AddSub();
        }

        /// <summary>
        /// Opens the picker at point (in control's coordinates) showing the group of typeId,
        /// whose entry is drawn as chosen.
        /// </summary>
        public void ShowE(Control control, Point point, int typeId)
        {
            this.control = control;
            Profilesform.SelectSub(typeId);
            Show(control, point);
        }

        /// <summary>
        /// All profiles of group groupId, shown or not.
        /// </summary>
        public List<ProfileIcon> FileSubRList(int groupId)
        {
            return ProFileSubRList.FindAll(delegate(ProfileIcon p) { return p.Group == groupId; });
        }

        /// <summary>
        /// Adds the groups of TempProFileMenuRList to the picker.
        /// </summary>
        public void AddProMain()
        {
            foreach (ProFileMenu item in TempProFileMenuRList)
            {
                Rectangle rect = MenuIconsList[item.icon];
                Profilesform.AddMain(item.id, item.title, ImageHelper.getImageFromImageFile(MenuIconsImage, rect.X, rect.Y, rect.Width, rect.Height));
            }
        }

        /// <summary>
        /// Adds the profiles of TempProFileSubRList to the picker.
        /// </summary>
        public void AddSub()
        {
            foreach (ProfileIcon item in TempProFileSubRList)
            {
                Rectangle rect = ProfileIconsExList[item.Icon];
                Profilesform.AddSub(item, ImageHelper.getImageFromImageFile(ProfileIconsExImage, rect.X, rect.Y, rect.Width, rect.Height));
            }
        }

        // Files are read through a FileStream: the paths carry backslashes, which only System.IO
        // maps under Mono.
        private static XmlDocument LoadXml(string path)
        {
            XmlDocument doc = new XmlDocument();
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                doc.Load(fs);
            return doc;
        }

        // Reads one sheet: its Image attribute names the picture beside the icon file, and each
        // Icon child gives a rectangle "x,y,width,height".
        private static Bitmap LoadSheet(XmlElement sheet, string dir, List<Rectangle> rects)
        {
            foreach (XmlElement n in sheet.SelectNodes("Icon"))
            {
                string[] r = n.GetAttribute("Rect").Split(',');
                rects.Add(new Rectangle(int.Parse(r[0]), int.Parse(r[1]), int.Parse(r[2]), int.Parse(r[3])));
            }
            using (FileStream fs = new FileStream(dir + sheet.GetAttribute("Image"), FileMode.Open, FileAccess.Read))
            using (Bitmap bmp = new Bitmap(fs))
                return new Bitmap(bmp);
        }
    }
}
