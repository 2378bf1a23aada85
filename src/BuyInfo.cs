/*
 * Builds the purchase link opened for buying, from the static ReleaseInfo fields and, on one path,
 * from values in the Windows registry. Most links end with a tracking parameter made from
 * ReleaseInfo.LinkID and the current time. With IsR false the link is a fixed query on the second
 * checkout host. With IsR true, a "Cus" product type gets a fixed affiliate query. Any other type
 * uses a stored BuyURL, looked up first in the local-machine hive and then in the current-user
 * hive. If neither holds one, it falls back to a built link whose affiliate comes from the stored
 * install file name.
 */
using System;
using System.Text.RegularExpressions;
using RegistInfo;

namespace VideoConVerterApp
{
    public class BuyInfo
    {
        public BuyInfo()
        {
        }

        private const string Reg_ProductRootKey = "\\Software";
        private const string Reg_RegisterNameKey = "\\regname";
        private const string Reg_LicenseCodeKey = "License";
        private const string STR_GARLEZA_VERSION = "0";
        /// <summary>
        /// Registry path under which a stored buy URL is looked up; the company name, registry name
        /// and a "0" subkey are appended to it.
        /// </summary>
        private const string Buy_Key_Path = @"SOFTWARE\Digital River\SoftwarePassport";
        private const string Buy_Key_Str = "BuyURL";
        private const string Buy_InstallName_Key_Str = "InstallName";
        private const string Buy_Regedit_KeyName = "reg";
        private const string Buy_Setting_KeyName = "setting";
        private const string PRUCHASE_LINK_VIDEO = "https://www.regnow.com/checkout/cart/new/";
        private const string PRUCHASE_LINK_VIDEO_H = "https://usd.swreg.org/cgi-bin/s.cgi?s=";
        /// <summary>
        /// Static, so it is shared by every call; it is written only on the "Cus" branch.
        /// </summary>
        private static string TempOutAiffStr = "";

        /// <summary>
        /// The caller picks the link format through IsR, which defaults to true; ReleaseInfo.IsR is
        /// not read here.
        /// </summary>
        public static string getBuyNowUrl(bool IsR = true)
        {
            string BuyNowUrlStr = string.Empty;
            string LinkStr = string.Empty;

            // An empty LinkID yields only the 18-digit timestamp; otherwise the two are joined
            // with an underscore, so LinkID "A7" gives "A7_" followed by the stamp.
            if (ReleaseInfo.LinkID == "")
                //linkid 为 R端传过来的唯一编号   
                LinkStr = DateTime.Now.ToString("yyyyMMddhhmmssffff");
            else
                LinkStr = ReleaseInfo.LinkID + "_" + DateTime.Now.ToString("yyyyMMddhhmmssffff");



            // The same value becomes "linkid=..." for the first host and "t=..." for the second.
            if (IsR)
                LinkStr = "linkid=" + LinkStr;
            else
                LinkStr = "t=" + LinkStr;



            if (IsR)
            {
                if (ReleaseInfo.ProductType.Equals("Cus"))
                {
                    TempOutAiffStr = "?affiliate=AFFILIATE_ID";


                    // With CompanyID "C" and ProductID "P" this yields the first host followed by
                    // "C-P", the affiliate query, "&" and the linkid parameter.
                    BuyNowUrlStr = PRUCHASE_LINK_VIDEO + ReleaseInfo.CompanyID
                        + "-" + ReleaseInfo.ProductID + TempOutAiffStr + "&" + LinkStr;
                }
                else
                {
                    bool isNum = false;
                    String BuryUrlStr = string.Empty;
                    String nowInstallFileName = string.Empty;
                    string nowPostStr = string.Empty;
                    Regex NUM_REGEX = new Regex("^[1-9]\\d*|0$");

                    //reg HKEY_LOCAL_MACHINE "SOFTWARE\Digital River\SoftwarePassport\<CompanyName>\<RegistName>\0" /v BuyURL 


                    RegistryKeys reg = new RegistryKeys("LOCAL_MACHINE");
                    // The value name is BuyURL under the company, registry-name and "0" subkeys; a
                    // null or empty result sends the lookup on to the current-user hive.
                    BuryUrlStr = reg.GetRegVal(Buy_Key_Path + "\\" + ReleaseInfo.CompanyName + "\\" + ReleaseInfo.RegistName
                        + "\\" + "0", Buy_Key_Str, BuyNowUrlStr);
                    if (!string.IsNullOrEmpty(BuryUrlStr))  //有此key
                    {
                        // A stored URL is returned exactly as read, with no linkid parameter
                        // appended.
                        BuyNowUrlStr = BuryUrlStr;
                    }
                    else//reg HKEY_CURRENT_USER "SOFTWARE\Digital River\SoftwarePassport\<CompanyName>\<RegistName>\0" /v BuyURL
                    {

                        RegistryKeys reg1 = new RegistryKeys("CURRENT_USER");
                        BuryUrlStr = reg1.GetRegVal(Buy_Key_Path + "\\" + ReleaseInfo.CompanyName + "\\" + ReleaseInfo.RegistName
                           + "\\" + "0", Buy_Key_Str, string.Empty);
                        if (!string.IsNullOrEmpty(BuryUrlStr))  //有此key
                        {
                            BuyNowUrlStr = BuryUrlStr;
                        }
                        else
                        {                           

                            // Base link used only when neither hive holds a BuyURL; the query
                            // string is added below.
                            BuyNowUrlStr = PRUCHASE_LINK_VIDEO + ReleaseInfo.CompanyID
                            + "-" + ReleaseInfo.ProductID;
                            //reg HKEY_CURRENT_USER "SOFTWARE\<CompanyName>\<RegistName>\setting" /v InstallName
                            nowInstallFileName = reg1.GetRegVal("Software\\" + ReleaseInfo.CompanyName + "\\" + ReleaseInfo.RegistName
                            + "\\" + Buy_Setting_KeyName, Buy_InstallName_Key_Str, nowInstallFileName);

                            nowPostStr = string.Empty;
                            if (string.IsNullOrEmpty(nowInstallFileName))
                            {
                                // With no install name there is no affiliate, so the link only
                                // gains "?linkid=...".
                                BuyNowUrlStr = BuyNowUrlStr + "?"+ LinkStr;
                            }
                            else
                            {                                
                                isNum = false;
                                if (nowInstallFileName.Contains("-"))
                                {
                                    // DF starts at the first hyphen and runs for (last dot − last
                                    // hyphen) characters; for "app-x42.exe" that is Substring(3, 7
                                    // − 3), giving "-x42".
                                    String DF = nowInstallFileName.Substring(nowInstallFileName.IndexOf('-'), Convert.ToInt32(nowInstallFileName.LastIndexOf('.')) - Convert.ToInt32(nowInstallFileName.LastIndexOf('-')));
                                    // The affiliate candidate is DF with its first two characters
                                    // dropped ("42" in the example above), and it is used only
                                    // when NUM_REGEX matches it.
                                    if (NUM_REGEX.Match(DF.Trim().Substring(2, DF.Trim().Length - 2).ToString()).Success)
                                    {
                                        isNum = true;
                                        nowPostStr = "?affiliate=" + DF.Trim().Substring(2, DF.Trim().Length - 2).ToString();
                                    }
                                }

                                // A matched affiliate is followed by "&linkid=..."; otherwise the
                                // link gets "?linkid=..." just as it does when there is no install
                                // name.
                                if (isNum)
                                {
                                    BuyNowUrlStr = BuyNowUrlStr + nowPostStr + "&" + LinkStr;
                                }
                                else
                                {
                                    BuyNowUrlStr = BuyNowUrlStr + "?" + LinkStr;
                                }
                                
                            }
                        }

                    }
                    // Closes the local-machine key opened at the start of this branch.
                    reg.CloseRootKey();

                }
            }
            else
            {
                // Second host: the s and p parameters carry CompanyID and CompanyID-ProductID, the
                // fixed q, v and d values follow, and "t=..." comes last.
                BuyNowUrlStr = PRUCHASE_LINK_VIDEO_H + ReleaseInfo.CompanyID + "&p=" + ReleaseInfo.CompanyID + "-" + ReleaseInfo.ProductID + "&q=1&v=0&d=0&" + LinkStr;
            }


            return BuyNowUrlStr;
        }
    }
}
