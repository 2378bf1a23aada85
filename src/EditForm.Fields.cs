/*
 * Fields shared by the edit handlers: the selected input file's frame info and the main form.
 */
using VideoConVerterApp.Public;
using static UPubRecord;
using VideoConVerterApp.CustContrls;
using System.Windows.Forms;

namespace VideoConVerterApp
{
    public partial class EditForm
    {
        InputFileInfo InputInfo;
      MainForm Main;


    }
}
