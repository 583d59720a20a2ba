/*
 * Turns a value whose text starts with a dash-separated year, month and day into one unseparated
 * digit string, padding each part with leading zeros.
 */
using System;

namespace Core.RallaNex.Client.UIM
{
    class UIMTools
    {
        
        public static  string FormatTimeStr(object timestrObj)
        {
            string timestrtemp = "";
            string timestr = "";
            // Null or empty input returns an empty string. Only text before the first space is
            // read. A year of "7" becomes "0007" and a month of "3" becomes "03". Parts already
            // long enough are kept whole.
            if (timestrObj != null && !"".Equals(timestr = timestrObj.ToString()))
            {
                string[] date = timestr.Split(' ')[0].Split('-');
                for (int i = date[0].Length; i < 4; i++)
                {
                    timestrtemp += "0";
                }

                timestrtemp += date[0];


                for (int i = date[1].Length; i < 2; i++)
                {
                    timestrtemp += "0";
                }

                timestrtemp += date[1];


                for (int i = date[2].Length; i < 2; i++)
                {
                    timestrtemp += "0";
                }

                timestrtemp += date[2];
            }

            return timestrtemp;
        
        }
    }
}
