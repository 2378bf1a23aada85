/*
 * Reads release and product settings from an XML resource embedded in the executing assembly and
 * keeps registration and product data in static fields. GetSysInfor loads that resource again on
 * every call and takes the children of its root element. It passes them, with a fixed element
 * name, to GetNodeValue, which returns the matching element's text. The static constructor builds
 * the registry key path and value names once, on first use of the class.
 */
using System;
using System.Xml;
using System.IO;
namespace VideoConVerterApp
{
	class ReleaseInfo
	{
		public static int IsRegist;
		/// <summary>
		/// Built once in the static constructor as Software\ plus CompanyName, ProdectName and reg,
		/// joined by backslashes.
		/// </summary>
		public static string KeyPath;
		public static string KeyName_Regname;
		public static string KeyName_License;
		public static string CompanyID;
		public static string CompanyName;
		public static string RegistName;
		public static string ProductID;
		public static string ProdectName;
		public static string Version;
		public static string CreateTime;
		public static string VersionType;
		public static string ProductType;
		public static string ProductPage;
		public static string ProductHelp;
		public static string UpgradeURL;
		public static string ReleaseURL;
		public static string SupportURL;
		public static bool IsR;
		public static string LinkID;
		
		/// <summary>
		/// Each member maps to a root child element of the same name, spelled out in GetSysInfor; a
		/// member without a case falls to default and yields an empty string.
		/// </summary>
		public enum TSysInfor
		{
			Version_Type,
			Company_Name,
			Product_Name,
			Vendor_ID,
			Product_ID,
			Product_Type,
			Registry_Name,
			Product_Page,
			Help_URL,
			Upgrade_URL,
			Release_URL,
			Support_URL,
			Trial_Name,
			Std_Name,
			LinkID,
			IsR
		}
		/// <summary>
		/// Returns the text of the element chosen by e, or an empty string when the root has no
		/// such child.
		/// </summary>
		public static string GetSysInfor(TSysInfor e)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, the loader does not fetch external DTDs or entities the resource
            // might reference.
            doc.XmlResolver = null;
            System.Reflection.Assembly objMyAssembly;
            objMyAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            // If no embedded resource has exactly this name, the stream is null and Load fails.
            string filename = "VideoConVerterApp.ReleaseInfo.DefineReleaseInfo.xml";    
            Stream stream = objMyAssembly.GetManifestResourceStream(filename);
            doc.Load(stream);
            // The root element must be named Evretix; otherwise rootNode is null and reading
            // ChildNodes throws.
            XmlNode rootNode = doc.SelectSingleNode("/Evretix");
            XmlNodeList nodelist = rootNode.ChildNodes;
            string nodevalue = string.Empty;
            switch(e)
            {
                case TSysInfor.Version_Type:
                    nodevalue=GetNodeValue("Version_Type",nodelist);
                    return nodevalue;
                case TSysInfor.Company_Name:
                    nodevalue = GetNodeValue("Company_Name", nodelist);
                    return nodevalue;
                case TSysInfor.Product_Name:
                    nodevalue = GetNodeValue("Product_Name", nodelist);
                    return nodevalue;
                case TSysInfor.Vendor_ID:
                    return GetNodeValue("Vendor_ID", nodelist);
                case TSysInfor.Product_ID:
                    return GetNodeValue("Product_ID", nodelist); ;
                case TSysInfor.Product_Type:
                    return GetNodeValue("Product_Type", nodelist);
                case TSysInfor.Registry_Name:
                    return GetNodeValue("Registry_Name", nodelist);
                case TSysInfor.Product_Page:
                    return GetNodeValue("Product_Page", nodelist);
                case TSysInfor.Help_URL:
                    return GetNodeValue("Help_URL", nodelist);
                case TSysInfor.Upgrade_URL:
                    return GetNodeValue("Upgrade_URL", nodelist);
                case TSysInfor.Release_URL:
                    return GetNodeValue("Release_URL", nodelist);
                case TSysInfor.Support_URL:
                    return GetNodeValue("Support_URL", nodelist);
                case TSysInfor.Trial_Name:
                    return GetNodeValue("Trial_Name", nodelist);
                case TSysInfor.Std_Name:
                    return GetNodeValue("Std_Name", nodelist);
                case TSysInfor.IsR:
                    return GetNodeValue("IsR", nodelist);
                case TSysInfor.LinkID:
                    return GetNodeValue("LinkID", nodelist);
                default:
                    return "";
            }
        }

		/// <summary>
		/// Scans in document order and stops at the first element whose name equals p exactly, case
		/// included, so later duplicates are ignored.
		/// </summary>
		private static string GetNodeValue(string p, XmlNodeList nls)
		{
			foreach(XmlNode node in nls)
			{
				// Every child must be an element: a non-element child such as an XML comment makes
				// this cast throw.
				XmlElement element=(XmlElement)node;
				if(element.Name==p)
				{
					return element.InnerText;
				}
			}
			// An absent element and an empty element both give an empty string, never null.
			return "";
		}
		/// <summary>
		/// Runs once before the class is first used; KeyPath takes CompanyName and ProdectName as
		/// they stand then, and later assignments to them do not change it.
		/// </summary>
		static ReleaseInfo()
		{
			KeyPath = @"Software\" + CompanyName + @"\" + ProdectName + @"\reg";
			KeyName_Regname = "regname";
			KeyName_License = "License";
		}
	}
}
