/*
 * Holds an integer index paired with a title string, both set through the constructor.
 */
namespace ArmSADIS.Classes.StaticList
{
    public class StaticSimpleItem
    {
        public int Index { get; set; }
        public string Title { get; set; }

        public StaticSimpleItem(int index, string title)
        {
            Index = index;
            Title = title;
        }
    }
}
