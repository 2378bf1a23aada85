using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using VideoConVerterApp.Public;

namespace VideoConVerterApp
{
    /// <summary>
    /// 公共函数: the outline of the borderless forms and the switching of their shown texts to a
    /// language.
    /// </summary>
    public static class Fun
    {
        //圆角直径
        private const int RangD = 12;

        /// <summary>
        /// 设置窗体外形: the form's Region, with rounded corners or square, from its size now.
        /// </summary>
        public static void SetRangFrm(Form frm, bool rounded)
        {
            int w = frm.Width, h = frm.Height;
            GraphicsPath path = new GraphicsPath();
            if (rounded)
            {
                path.AddArc(0, 0, RangD, RangD, 180, 90);
                path.AddArc(w - RangD, 0, RangD, RangD, 270, 90);
                path.AddArc(w - RangD, h - RangD, RangD, RangD, 0, 90);
                path.AddArc(0, h - RangD, RangD, RangD, 90, 90);
                path.CloseFigure();
            }
            else
                path.AddRectangle(new Rectangle(0, 0, w, h));
            frm.Region = new Region(path);
        }

        /// <summary>
        /// 转换语言: sets the texts named in the language file's Form node for this form: the
        /// form, its controls at any depth (an image button's Caption) and the menu items it holds
        /// in its fields, each found by Name. lang "" is the current language. Names the file
        /// does not list keep their designer text, and a missing file changes nothing.
        /// </summary>
        public static void ChangLang(Form frm, string lang)
        {
            if (lang == "")
                lang = SysSetInfo.SysUserSetInfo.Options.LangStr;
            string file = Path.Combine(SysSetInfo.LangPath, lang + ".xml");
            if (!File.Exists(file))
                return;
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNode formNode = doc.SelectSingleNode("/Language/Form[@Name='" + frm.Name + "']");
            if (formNode == null)
                return;
            Dictionary<string, string> texts = new Dictionary<string, string>();
            foreach (XmlElement xe in formNode.SelectNodes("Item"))
                texts[xe.GetAttribute("Name")] = xe.InnerText;

            SetConText(frm, texts);
            // Menu items are not controls: they are found through the form's fields, which also
            // reach context menus that only sit in components.
            foreach (FieldInfo fi in frm.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                ToolStripItem item = fi.GetValue(frm) as ToolStripItem;
                if (item != null && texts.ContainsKey(item.Name))
                    item.Text = texts[item.Name];
            }
        }

        private static void SetConText(Control con, Dictionary<string, string> texts)
        {
            string s;
            if (texts.TryGetValue(con.Name, out s))
            {
                if (con is XuImageButton)
                    ((XuImageButton)con).Caption = s;
                else
                    con.Text = s;
            }
            foreach (Control c in con.Controls)
                SetConText(c, texts);
        }
    }
}
