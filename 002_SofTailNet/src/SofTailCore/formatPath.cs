/*
 * Builds a file path from a template by turning each <format> marker into a composite format item,
 * which is then filled with the current time in the given culture. For example, log<yyyyMMdd>.txt
 * becomes log{0:yyyyMMdd}.txt and then today's name. A template that fails to format yields an
 * empty string.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;

namespace SofTailCore
{
    class formatPath
    {
        public string pathStr;
        public string cultureName;
        static int i;

        public string getpath()
        {
            i = 0;
            // The match is greedy, so a<x>b<y> forms one match and every marker gets index 0, the
            // only argument.
            string convert_path = new Regex("<.+>").Replace(this.pathStr, RXcounter);
            string newpath = "";
            CultureInfo culture = new CultureInfo(this.cultureName);
            try
            {
                newpath = string.Format(culture, convert_path, DateTime.Now);
            }
            catch (FormatException e)
            {
                DBG.DbgOut(e.Message);
                newpath = "";

            }
            DBG.DbgOut("path really used is " + newpath);
            return newpath;
        }

        string RXcounter(Match m)
        {
            string convert = m.ToString().Replace("<", "{"+i.ToString()+":").Replace(">", "}");
            i++;
            return convert;
        }
    }
}
