/*
 * Reads a start and end position in kilometres out of a directory name and exposes them as
 * doubles.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;
using Tallaza.Core;
using ArmSADIS.Classes.HighLevel;


namespace ArmSADIS.Classes
{
    public class RoadInfoFromFile
    {
        protected Double BegKm;
        protected Double EndKm;

        public RoadInfoFromFile(String dirName)
        {
            Regex regex = new Regex(@"image \(\[(.+)km (.+)m\] - \[(.+)km (.+)m\]\)\.",
                RegexOptions.IgnoreCase);
            Match m = regex.Match(dirName);
            // If the name does not match the pattern, BegKm and EndKm stay at 0.
            if (m.Success)
            {
                // The kilometre and metre captures are joined with a dot and parsed with the
                // invariant culture, so "[12km 350m]" gives 12.350 on any server locale.
                BegKm = Double.Parse(m.Groups[1] + "." + m.Groups[2], System.Globalization.CultureInfo.InvariantCulture);
                EndKm = Double.Parse(m.Groups[3] + "." + m.Groups[4], System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        
        #region Методы для выборок
        public Double GetBegKm()
        {
            return BegKm;
        }

        public Double GetEndKm()
        {
            return EndKm;
        }
        #endregion
    }
}
