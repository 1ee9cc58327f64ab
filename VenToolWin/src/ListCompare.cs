/*
 * Plain data holder pairing a quote index with three flags for beginning, middle and ending
 * quotes; the flags are independent, so any combination can be set.
 */
namespace VenToolWin
{
    class ListCompare
    {
        public int Index_Quote
        {
            get;
            set;
        }

        public bool indBeginningQuotes
        {
            get;
            set;
        }

        public bool indMiddleQuotes
        {
            get;
            set;
        }

        public bool indEndingQuotes
        {
            get;
            set;
        }
    }
}
