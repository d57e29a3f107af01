// Stand-in for the billing SDK's Java class com.aldenia.PaymentSdkV2.PaymentJoy, reached through
// AndroidJavaClass. It prints what it is asked and answers unpaid: every charge comes back failed
// (code 2) to the handler object's handleResult message as "code,index,text", and nothing is given.
using System.Collections.Generic;
using UnityEngine;

namespace com.aldenia.PaymentSdkV2
{
    public static class PaymentJoy
    {
        static string handleName;
        static readonly HashSet<int> charged = new HashSet<int>();

        static void Say(string what) { System.Console.WriteLine("[payment] " + what); }

        public static void onCreate(AndroidJavaObject activity) { Say("created"); }

        public static void setHandleName(string name) { handleName = name; }

        public static void doCharge(AndroidJavaObject activity, int chargeIndex)
        {
            charged.Add(chargeIndex);
            Say("charge " + chargeIndex + ": not paid");
            GameObject handler = GameObject.Find(handleName);
            if (handler) handler.SendMessage("handleResult", "2," + chargeIndex + ",not paid");
        }

        /// <summary>2 (failed) for a charge asked for, -1 (no result) otherwise.</summary>
        public static int getResult(int chargeIndex) { return charged.Contains(chargeIndex) ? 2 : -1; }

        public static void exitGame(AndroidJavaObject activity)
        {
            Say("exit game");
            Application.Quit();
        }

        public static bool haveMoreGame() { return false; }

        public static bool haveGift(AndroidJavaObject activity) { return false; }

        public static void pause(AndroidJavaObject activity) { Say("pause"); }

        public static void startMoreGame(AndroidJavaObject activity) { Say("more games"); }

        public static bool isMusicon() { return true; }

        public static void startShare(AndroidJavaObject activity, string title, string content, string imgPath, object extra)
        {
            Say("share " + title);
        }

        public static void startExchangeGift(AndroidJavaObject activity, int chargeIndex) { Say("exchange gift " + chargeIndex + ": refused"); }

        public static void startGetFreeKey(AndroidJavaObject activity, int chargeIndex) { Say("free key " + chargeIndex + ": refused"); }
    }
}
