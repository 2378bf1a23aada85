/*
 * Starts the whole program through MainHarness and checks what an unregistered standard build
 * shows with fresh settings: the register and buy buttons, English as the language, and an About
 * box that names the product, version and company.
 */
using System.Windows.Forms;
using Xunit;

namespace VideoConVerterApp.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsUnregisteredWithRegisterAndBuyShown()
        {
            MainHarness.Run(main =>
            {
                Assert.Equal("Std", ReleaseInfo.VersionType);
                Assert.Equal(1, ReleaseInfo.IsRegist);
                Assert.True(MainHarness.Field<Control>(main, "Regist_Btn").Visible);
                Assert.True(MainHarness.Field<Control>(main, "Purchase_Btn").Visible);
                Assert.Equal("en_us", Public.SysSetInfo.SysUserSetInfo.Options.LangStr);
            });
        }
    
        [Fact]
        public void AboutShowsTheReleaseInformation()
        {
            MainHarness.Run(main =>
            {
                string shown = null;
                // Registered before the menu click. The assertions below read shown right after
                // PerformClick, so they rely on the box having been found and closed by then.
                MainHarness.WhenShown<About>(about =>
                {
                    shown = string.Join("|", Texts(about));
                    about.Close();
                });
                MainHarness.Field<ToolStripMenuItem>(main, "aboutToolStripMenuItem1").PerformClick();
                Assert.Contains(ReleaseInfo.ProdectName, shown);
                Assert.Contains(ReleaseInfo.Version, shown);
                Assert.Contains(ReleaseInfo.CompanyName, shown);
            });
        }

        private static System.Collections.Generic.IEnumerable<string> Texts(Control c)
        {
            // The control's own text comes first, then each child's, depth first, so labels nested
            // in panels are included.
            yield return c.Text;
            foreach (Control child in c.Controls)
                foreach (string t in Texts(child))
                    yield return t;
        }
    }
}
