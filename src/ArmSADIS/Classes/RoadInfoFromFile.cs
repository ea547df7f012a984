/*
 * Reads a start and an end road position in kilometres out of a directory name such as "image
 * ([12km 350m] - [13km 0m])." and exposes them through two getters. For that name BegKm is 12.35
 * and EndKm is 13.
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
            // The pattern is not anchored, so it can match anywhere in the name. Each (.+) accepts
            // any text, so a non-numeric group still matches and Double.Parse then throws
            // FormatException.
            Regex regex = new Regex(@"image \(\[(.+)km (.+)m\] - \[(.+)km (.+)m\]\)\.",
                RegexOptions.IgnoreCase);
            Match m = regex.Match(dirName);
            // If the name does not match, both fields keep their default of 0.
            if (m.Success)
            {
                // Kilometres and metres are parsed apart and the metres divided by 1000, so "20m"
                // adds .020. InvariantCulture makes "." the separator on any server
                // culture.
                BegKm = Double.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture) + Double.Parse(m.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture) / 1000.0;
                // The end position is built the same way from groups 3 and 4.
                EndKm = Double.Parse(m.Groups[3].Value, System.Globalization.CultureInfo.InvariantCulture) + Double.Parse(m.Groups[4].Value, System.Globalization.CultureInfo.InvariantCulture) / 1000.0;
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
