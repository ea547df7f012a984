/*
 * Returns a fixed, application-relative ("~/") image path for a table's new-item button through a
 * static method.
 */
using System.Web;

namespace ArmSADIS.Classes.Temporary
{
    public class ImageManager
    {
        public ImageManager(){
		}
        public static class TableBtn
        {
            public static string getNew()
            { return "~/Images/btn_new_x32.png"; }
        }
    }
}
