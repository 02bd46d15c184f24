/*
 * A named printer maps int keys to FoodClmInfo entries, and each entry is a name with a list of
 * info strings.
 */
using System.Collections.Generic;

namespace BrariTia.Model
{
    public class FoodPrinterInfo
    {
        public Dictionary<int, FoodClmInfo> foodClmInfos { get; set; }
        public string name { get; set; }
    }
    public class FoodClmInfo
    {
        public List<string> infos { get; set; }
        public string name { get; set; }
    }
}
