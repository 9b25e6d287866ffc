// Stands in for the Umeng analytics SDK (Umeng.GA): every report is written to the log.
namespace Umeng
{
    public class GA
    {
        public enum BonusSource
        {
            Source2 = 2,
            Source3 = 3,
            Source4 = 4,
            Source5 = 5
        }

        public static void Event(string eventId) { UnityEngine.Debug.Log("Umeng event " + eventId); }
        public static void Event(string eventId, string label) { UnityEngine.Debug.Log("Umeng event " + eventId + " " + label); }
        public static void Bonus(double coin, BonusSource source) { UnityEngine.Debug.Log("Umeng bonus " + coin + " " + source); }
        public static void Buy(string item, int amount, double price) { UnityEngine.Debug.Log("Umeng buy " + item + " x" + amount + " " + price); }
        public static void SetUserLevel(int level) { UnityEngine.Debug.Log("Umeng level " + level); }
        public static void StartLevel(string level) { UnityEngine.Debug.Log("Umeng start " + level); }
        public static void FailLevel(string level) { UnityEngine.Debug.Log("Umeng fail " + level); }
        public static void FinishLevel(string level) { UnityEngine.Debug.Log("Umeng finish " + level); }
    }
}
