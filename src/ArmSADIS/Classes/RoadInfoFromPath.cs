/*
 * Parses a road description out of a directory-name string with one regular expression and exposes
 * the pieces through read-only getters. All parsing happens in the constructor. When the name does
 * not match, the fields keep their defaults: null strings and 0 for both kilometre marks.
 */
namespace ArmSADIS.Classes
{
    public class RoadInfoFromPath
    {
        protected string RoadCode;
        protected string RoadName;
        protected double BegKm;
        protected double EndKm;
        protected string RoadType;

        public RoadInfoFromPath(string dirName)
        {
            // Groups in order: road code digits, road name, start km and metres, end km and
            // metres, and a bracketed type, e.g. "12  -  Name ([5km 30m] - [7km 120m]) [A]"; the
            // separators around the dash are two spaces each.
            System.Text.RegularExpressions.Regex reRoad = new System.Text.RegularExpressions.Regex(@"(\d+)  -  (.+) \(\[(\d+)km (.+)m\] - \[(\d+)km (.+)m\]\) \[(.+)\]", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            System.Text.RegularExpressions.Match matchRoad = reRoad.Match(dirName);
            if (matchRoad.Success)
            {
                this.RoadCode = matchRoad.Groups[1].ToString();
                this.RoadName = matchRoad.Groups[2].ToString();
                // Metres are left-padded to three digits to become the fractional kilometre: 5 km
                // 30 m gives "5.030", which is 5.03; the invariant culture keeps the dot as the
                // decimal separator.
                this.BegKm = double.Parse(matchRoad.Groups[3] + "." + matchRoad.Groups[4].Value.PadLeft(3, '0'), System.Globalization.CultureInfo.InvariantCulture);
                this.EndKm = double.Parse(matchRoad.Groups[5] + "." + matchRoad.Groups[6].Value.PadLeft(3, '0'), System.Globalization.CultureInfo.InvariantCulture);
                this.RoadType = matchRoad.Groups[7].ToString();
            }
        }

        public string GetRoadCode()
        {
            return RoadCode;
        }
        
        public string GetRoadName()
        {
            return RoadName;
        }
        
        public double GetBegKm()
        {
            return BegKm;
        }
        
        public double GetEndKm()
        {
            return EndKm;
        }
        
        public string GetRoadType()
        {
            return RoadType;
        }
    }
}
