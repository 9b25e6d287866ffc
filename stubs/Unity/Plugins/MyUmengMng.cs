// Stands in for the game's Umeng analytics wrapper (a plug-in script): forwards each report to Umeng.GA.
using UnityEngine;
using Umeng;

namespace JALMEDEX
{
    public class MyUmengMng : MonoBehaviour
    {
        public static MyUmengMng Instance;

        void Awake()
        {
            Instance = this;
        }

        public void AnalyticsEvent_Common(string id) { GA.Event(id); }
        public void AnalyticsEvent_Parameter(string id, string value) { GA.Event(id, value); }
        public void AnalyticsBonus(int coin, GA.BonusSource source) { GA.Bonus(coin, source); }
        public void AnalyticsBuy(string item, int amount, int price) { GA.Buy(item, amount, price); }
        public void AnalyticsLv(int level) { GA.SetUserLevel(level); }
        public void AnalyticsStartLvel(string level) { GA.StartLevel(level); }
        public void AnalyticsFailLvel(string level) { GA.FailLevel(level); }
        public void AnalyticsFinishLvel(string level) { GA.FinishLevel(level); }
    }
}
