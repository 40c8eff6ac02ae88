/*
 * Converts between 14-digit PDS timestamp strings and .NET DateTime values and between 0/1
 * integers and booleans. It also rewrites a positional, semicolon-separated connection string into
 * server/database/uid/pwd form. The methods keep no state, so they can be called in any order on
 * any instance.
 */
using System;
using System.Globalization;

namespace EVRINO.PSLinker2003.PDSConversionHelper
{
    public class PDSConversion
    {
        #region constructor

        #endregion

        #region Functions

        public System.DateTime PDSDate2NetDateTime(string strPDSDate)
        {
            // convert PDS-Date (yyyyMMddHHmmss) to .Net DateTime
            string strYear;
            string strMonth;
            string strDay;
            string strHour;
            string strMinute;
            string strSecond;
            string datetime;

            CultureInfo oCultureInfo;

            DateTime retVal;

            try
            {
                // Null or empty input returns the zero-tick DateTime (the type's minimum value)
                // instead of throwing.
                if (strPDSDate == null || strPDSDate.Equals(""))
                {
                    retVal = new DateTime(0);
                    return (retVal);
                }

                // Fixed positions need at least 14 characters, or Substring throws
                // ArgumentOutOfRangeException; anything after the fourteenth character is ignored.
                strYear = strPDSDate.Substring(0, 4);
                strMonth = strPDSDate.Substring(4, 2);
                strDay = strPDSDate.Substring(6, 2);
                strHour = strPDSDate.Substring(8, 2);
                strMinute = strPDSDate.Substring(10, 2);
                strSecond = strPDSDate.Substring(12, 2);
                datetime = strYear + "-" + strMonth + "-" + strDay + "T" +
                           strHour + ":" + strMinute + ":" + strSecond;

                oCultureInfo = new CultureInfo("de-DE");

                // Rebuilding the string with separators and parsing it exactly makes out-of-range
                // fields, such as month 13 or hour 25, raise a FormatException.
                retVal = DateTime.ParseExact(
                                            datetime,
                                            "yyyy-MM-ddTHH:mm:ss",
                                            oCultureInfo,
                                            DateTimeStyles.NoCurrentDateDefault);
            }
            catch (Exception exp)
            {
                throw exp;
            }


            return (retVal);
        }


        public string NetDateTime2PDSDate(DateTime oConvertDateTime)
        {
            // convert .Net DateTime to PDS-Date-String

            string strResult;
            string strYear;
            string strMonth;
            string strDay;
            string strHour;
            string strMinute;
            string strSecond;

            try
            {
                // Fixed-width padding keeps the result at 14 digits for years 1 to 9999.
                // Milliseconds are dropped, so a round trip through PDSDate2NetDateTime truncates
                // to the whole second.
                strYear = oConvertDateTime.Year.ToString("0000");
                strMonth = oConvertDateTime.Month.ToString("00");
                strDay = oConvertDateTime.Day.ToString("00");
                strHour = oConvertDateTime.Hour.ToString("00");
                strMinute = oConvertDateTime.Minute.ToString("00");
                strSecond = oConvertDateTime.Second.ToString("00");

                strResult = strYear + strMonth + strDay +
                            strHour + strMinute + strSecond;
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return strResult;
        }


        public bool NumToBool(int intNumber)
        {
            // convert int to bool - 1 = true
            // else false

            switch (intNumber)
            {
                // Only 1 maps to true; 0, negatives and every other value return false.
                case 0:
                    return false;
                case 1:
                    return true;
            }

            return false;

        }

        public int BoolToNum(bool bolBoolean)
        {
            // convert bool to int - false = 0
            // else 1
            bool test = true;
            if (bolBoolean == false)
                return 0;
            else if (bolBoolean == test)
                return 1;

            // wird nie ausgeführt, da return bereits vorhanden!
            return 0;
        }

        public string ConvertConnectionStringFormat(string strConString)
        {
            // convert connection string from VB6 3-tier format to VB.net 2-tier format

            string[] arrConString;
            string strDatabase;
            string strUsername;
            string strServer;
            string strPassword;
            string strResult;

            // Fields are picked by position, not by key: segment 1 is the password, 2 the user, 3
            // the database and 4 the server, and segment 0 is ignored. Each value is the text
            // between the first and second '='. Fewer than five segments, or a segment without
            // '=', throws IndexOutOfRangeException. Example: "a=x;b=pw;c=usr;d=db;e=srv" yields
            // "server=srv;database=db;uid=usr;pwd=pw;".
            arrConString = strConString.Split(Convert.ToChar(";"));
            strDatabase = (arrConString[3].Split(Convert.ToChar("="))[1]);
            strUsername = (arrConString[2].Split(Convert.ToChar("="))[1]);
            strServer = (arrConString[4].Split(Convert.ToChar("="))[1]);
            strPassword = (arrConString[1].Split(Convert.ToChar("="))[1]);

            // The output always ends with a trailing semicolon.
            strResult = "server=" + strServer + ";database=" + strDatabase + ";uid=" + strUsername + ";pwd=" + strPassword + ";";

            return (strResult);
        }


        #endregion
    }
}
