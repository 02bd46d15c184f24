/*
 * Builds a table of the point-of-sale providers switched on in Program.RnadSetting, keyed by
 * provider code, with each entry holding a display name and a daily usage count.
 * createAllActivePos fills a fresh dictionary through createAnAllPosInfo, then replaces allPosInfo
 * with it in one assignment. GetAllPosResponse pairs such a table with a version number.
 */
using System;
using System.Collections.Generic;

namespace BrariTia.Model
{
    public class GetAllPos
    {
        public Dictionary<String, AllPosInfoForFornt> allPosInfo;


        public GetAllPos()
        {

        }
        public void createAllActivePos()
        {
            // The table is filled locally and assigned only at the end, so allPosInfo holds either
            // the old table or the complete new one.
            Dictionary<String, AllPosInfoForFornt> tempAllPosInfo = new Dictionary<string, AllPosInfoForFornt>();
            if (Program.RnadSetting.pos_is_active_irankish)
            {
                createAnAllPosInfo("ایرانکیش", "IRAN_KISH", tempAllPosInfo);
             }
            if (Program.RnadSetting.pos_is_active_parsian)
            {
                createAnAllPosInfo("پارسیان", "PARSIAN", tempAllPosInfo);

            }
            if (Program.RnadSetting.pos_is_active_ap)
            {
                createAnAllPosInfo("آپ", "AP", tempAllPosInfo);

            }
            if (Program.RnadSetting.pos_is_active_behpardakhtmellat)
            {
                createAnAllPosInfo("به\u200Cپرداخت\u200Cملت", "BEH_PARDAKHTE_MELLAT", tempAllPosInfo);

            }
            if (Program.RnadSetting.pos_is_active_sep)
            {
                createAnAllPosInfo("سامان(سپ)", "SEP", tempAllPosInfo);

            }
            if (Program.RnadSetting.pos_is_active_novin)
            {
                createAnAllPosInfo("نوین", "NOVIN", tempAllPosInfo);

            }
            allPosInfo = tempAllPosInfo;
        }

        private void createAnAllPosInfo(String name, String type , Dictionary<String, AllPosInfoForFornt> tempAllPosInfo)
        {
            // Any entry already stored under the same code is replaced, but its count is kept.
            // Called from createAllActivePos, each code arrives once into an empty dictionary, so
            // the count starts at 0.
            int numberOfUsedToday = 0;
            if (tempAllPosInfo.ContainsKey(type))
            {
                numberOfUsedToday = tempAllPosInfo[type].numberOfUsedToday;
            }
            tempAllPosInfo.Remove(type);
            tempAllPosInfo.Add(type, new AllPosInfoForFornt(name, type, numberOfUsedToday));
        }
    }
    public class AllPosInfoForFornt
    {
        public AllPosInfoForFornt(string name, string type, int numberOfUsedToday)
        {
            this.name = name;
            this.type = type;
            this.numberOfUsedToday = numberOfUsedToday;
        }

        public string name { get; set; }
        public string type { get; set; }
        public int numberOfUsedToday { get; set; }
    }
    public class GetAllPosResponse
    {
        public Dictionary<String, AllPosInfoForFornt> allPosInfo { get; set; }
        public long posInfoVersion { get; set; }
    }
}
