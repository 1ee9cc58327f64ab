/*
 * Plain pair of start and end indexes; nothing checks that start precedes end.
 */
namespace VenToolWin
{
    class ListStartEndIndex
    {
        public int Index_Start
        {
            get;
            set;
        }

        public int Index_End
        {
            get;
            set;
        }
    }
}
