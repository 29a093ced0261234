/*
 * A MonoBehaviour that bridges to a Java activity for ads. On Start it keeps one persistent
 * instance and gets the Java object by passing its own GameObject name. It then calls Init with
 * all ad ids and schedules the feed, interstitial and reward setups at staggered delays. Each
 * public method forwards to one Java method only when the Java object exists. Show_Reward stores a
 * callback that TestBackCall later runs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 广告类，用于和java进行交互
/// </summary>
public class Xmad : MonoBehaviour
{
    /// <summary>
    /// Xmad实例
    /// </summary>
    public static Xmad instance;

    /// <summary>
    /// These eleven ids are passed to the Java Init in exactly this order, so the order here must
    /// match the Java signature.
    /// </summary>
    string APP_ID_id = "YOUR_APP_ID";
    string VSplash_id = "0";
    string HSplash_id = "0";
    string VInterstitial_id = "YOUR_INTERSTITIAL_AD_ID";
    string HInterstitial_id = "0";
    string NewsFeed_id = "YOUR_NEWSFEED_AD_ID";
    string Banner_id = "YOUR_BANNER_AD_ID";
    string VRewardVideo_id = "YOUR_REWARD_VIDEO_AD_ID";
    string HRewardVideo_id = "0";
    string Float_id = "0";
    string TEMPLATE_id = "0";

    /// <summary>
    /// unity和java交互的类对象
    /// </summary>
    private AndroidJavaClass jc;

    /// <summary>
    /// unity和java交互的类对象
    /// </summary>
    private AndroidJavaObject jo;

    System.Action backCall;


    void Start()
    {
        // ＊＊＊＊＊＊＊＊＊＊＊＊＊＊
        // java 与 c# 类中 static 方法的通讯方式
        // 	1、java 端调用 c# 类中 static 方法需要使用 UnitySendMessage 来发送消息 
        //  2、c# 端调用 java 类中的 static 方法需要使用 AndroidJavaClass 类
        //＊＊＊＊＊＊＊＊＊＊＊＊＊＊

        // ---------------Init--------------start

        if (instance == null)
        {
            instance = this;
            // The object survives scene loads, so later scenes reuse this bridge instead of
            // building a new one.
            DontDestroyOnLoad(this.gameObject);
        }
        else if (instance != this)
        {
            Destroy(transform.gameObject);
            // Returning here leaves jo null on the duplicate, so nothing runs Init twice.
            return;
        }
        // The game object name is passed so the Java side can send messages back to it.
        jo = new AndroidJavaClass("com.norralor.miad.MainActivity").CallStatic<AndroidJavaObject>("GetInstance", this.gameObject.name);

        jo.Call("Init", APP_ID_id, VSplash_id, HSplash_id, VInterstitial_id, HInterstitial_id, NewsFeed_id,
        Banner_id, VRewardVideo_id, HRewardVideo_id, Float_id,TEMPLATE_id);

        // Invoke looks the methods up by name string, so renaming Init_Feed, Init_inters or
        // Init_Reward silently stops them from running. They fire at 0.5 s, 1 s and 1.5 s after
        // Init.
        Invoke("Init_Feed", 0.5f);
        Invoke("Init_inters", 1f);
        Invoke("Init_Reward", 1.5f);

        // ---------------Init--------------end
    }

    #region  Banner
    public void Banner()
    {
        // Like every wrapper below, this does nothing while jo is null, for example before Start
        // has run.
        if (jo != null)
        {
            jo.Call("Banner");
            Debug.Log("ad banner");
        }
    }
    public void Hid_Banner()
    {
        if (jo != null)
        {
            jo.Call("Hid_Banner");
            Debug.Log("ad banner");
        }
    }
    public void Show_Float()
    {
        if (jo != null)
        {
            jo.Call("AdFloat");
            Debug.Log("ad banner");
        }
    }
    public void Hid_Float()
    {
        if (jo != null)
        {
            jo.Call("Hid_Float");
            Debug.Log("ad banner");
        }
    }

    #endregion


    #region  Template
    public void Show_Template()
    {
        if (jo != null)
        {
            jo.Call("Template");
            Debug.Log("ad Show_Template");
        }
    }
    public void Hid_Template()
    {
        if (jo != null)
        {
            jo.Call("Hid_Template");
            Debug.Log("ad banner");
        }
    }
    #endregion


    #region  Feed
    public void Init_Feed()
    {
        if (jo != null)
        {
            jo.Call("Init_Feed");
            Debug.Log("ad Init_Feed");
        }
    }
       public void Show_Feed()
    {
        if (jo != null)
        {
            jo.Call("Show_Feed");
            Debug.Log("ad Show_Feed");
        }
    }
    public void Hid_Feed()
    {
        if (jo != null)
        {
            jo.Call("Hid_Feed");
            Debug.Log("ad Hid_Feed");
        }
    }
    #endregion


    #region  inters
    public void Init_inters()
    {
        if (jo != null)
        {
            jo.Call("Init_V_inters");
            Debug.Log("ad Init_inters");
        }
    }
    public void Show_inters()
    {
        if (jo != null)
        {
            jo.Call("Show_V_inters");
            Debug.Log("ad Show_inters");
        }
    }
    public void Hid_inters()
    {
        if (jo != null)
        {
            jo.Call("Hid_V_inters");
            Debug.Log("ad Hid_inters");
        }
    }
    #endregion

    #region  Reward
    public void Init_Reward()
    {
        if (jo != null)
        {
            // The GameObject name is passed again here, separately from GetInstance.
            jo.Call("Init_V_Reward", this.gameObject.name);
            Debug.Log("ad Init_Reward");
        }
    }

    public void Show_Reward( System.Action back)
    {
        if (jo != null)
        {
            // The callback is stored only when jo exists, and each new call replaces the previous
            // callback.
            backCall = back;
            jo.Call("Show_V_Reward");
            Debug.Log("ad Show_Reward");
        }
    }     
    public void Hid_Reward()
    {
        if (jo != null)
        {
            jo.Call("Hid_V_Reward");
            Debug.Log("ad Hid_Reward");
        }
    }
    #endregion
    //-------------Rward----------------方法的回調

    public void TestBackCall()
    {
        
        // Runs the callback last stored by Show_Reward; if none was ever stored, backCall is null
        // and this call throws.
        backCall.Invoke();
        Debug.Log("aaaaaaaaaaaa");
        
    }
    // -------------Rward----------------end
}
