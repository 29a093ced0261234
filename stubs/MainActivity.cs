// Stands in for the Java ad SDK's activity com.norralor.miad.MainActivity, an ad service that can't
// run here: it shows no ads, writes each call that it gets to the console and keeps them in order
// for the tests; a reward video has played as soon as it is shown.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using com.unity3d.player;

namespace com.norralor.miad
{
    public class MainActivity
    {
        /// <summary>
        /// Every call that the activity has had, with its arguments, oldest first.
        /// </summary>
        public static readonly List<string> Calls = new List<string>();

        static readonly MainActivity activity = new MainActivity();

        /// <summary>
        /// The game object that gets TestBackCall when a reward video has played.
        /// </summary>
        string rewardObject;

        public static MainActivity GetInstance(string gameObjectName)
        {
            Log(gameObjectName);
            return activity;
        }

        public void Init(string appId, string vSplashId, string hSplashId, string vInterstitialId, string hInterstitialId,
            string newsFeedId, string bannerId, string vRewardVideoId, string hRewardVideoId, string floatId, string templateId)
        {
            Log(string.Join(", ", appId, vSplashId, hSplashId, vInterstitialId, hInterstitialId, newsFeedId, bannerId,
                vRewardVideoId, hRewardVideoId, floatId, templateId));
        }

        public void Banner() { Log(); }
        public void Hid_Banner() { Log(); }
        public void AdFloat() { Log(); }
        public void Hid_Float() { Log(); }
        public void Template() { Log(); }
        public void Hid_Template() { Log(); }
        public void Init_Feed() { Log(); }
        public void Show_Feed() { Log(); }
        public void Hid_Feed() { Log(); }
        public void Init_V_inters() { Log(); }
        public void Show_V_inters() { Log(); }
        public void Hid_V_inters() { Log(); }
        public void Hid_V_Reward() { Log(); }

        public void Init_V_Reward(string gameObjectName)
        {
            rewardObject = gameObjectName;
            Log(gameObjectName);
        }

        public void Show_V_Reward()
        {
            Log();
            if (rewardObject != null)
            {
                UnityPlayer.UnitySendMessage(rewardObject, "TestBackCall", "");
            }
        }

        static void Log(string args = "", [CallerMemberName] string method = null)
        {
            string call = method + "(" + args + ")";
            Calls.Add(call);
            Console.WriteLine("MainActivity." + call);
        }
    }
}
