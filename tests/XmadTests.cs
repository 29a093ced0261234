using System.Collections.Generic;
using System.Linq;
using com.norralor.miad;
using UnityEngine;
using Xunit;

// The engine stand-in is one world, so its tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class XmadTests : System.IDisposable
{
    const string Init = "Init(YOUR_APP_ID, 0, 0, YOUR_INTERSTITIAL_AD_ID, 0, YOUR_NEWSFEED_AD_ID, YOUR_BANNER_AD_ID, YOUR_REWARD_VIDEO_AD_ID, 0, 0, 0)";
    readonly List<GameObject> scene = new List<GameObject>();

    public XmadTests()
    {
        // The static instance outlives a test, so it is cleared for each test's first Xmad to
        // count as the first.
        Xmad.instance = null;
        MainActivity.Calls.Clear();
    }

    public void Dispose()
    {
        scene.ForEach(Object.Destroy);
        // Destroy takes effect only when a frame runs, so this frame clears the scene before the
        // next test.
        Engine.Frame(0);
    }

    Xmad Make(string name)
    {
        scene.Add(new GameObject(name));
        return scene.Last().AddComponent<Xmad>();
    }

    [Fact]
    public void StartInitsTheActivityThenStaggersTheRestAndAnotherXmadGoes()
    {
        Xmad first = Make("Xmad");
        // Start runs on the first frame and makes the first two calls at once.
        Engine.Frame(0);
        Assert.Equal(new[] { "GetInstance(Xmad)", Init }, MainActivity.Calls);
        List<int> counts = new List<int>();
        for (int frame = 0; frame < 6; frame++)
        {
            Engine.Frame(0.25f);
            counts.Add(MainActivity.Calls.Count);
        }
        // At 0.25 s per frame the counts step up at 0.5 s, 1.0 s and 1.5 s, one call every half
        // second.
        Assert.Equal(new[] { 2, 3, 3, 4, 4, 5 }, counts);
        Assert.Equal(new[] { "Init_Feed()", "Init_V_inters()", "Init_V_Reward(Xmad)" }, MainActivity.Calls.Skip(2));

        MainActivity.Calls.Clear();
        Make("Xmad2");
        // The second Xmad destroys its own object on start. The first stays the instance.
        Engine.Frame(0);
        Assert.Null(GameObject.Find("Xmad2"));
        Assert.Same(first, Xmad.instance);
        // Two more seconds bring no calls, so the second Xmad never begins its own staggered
        // inits.
        Engine.Frame(2);
        Assert.Empty(MainActivity.Calls);
    }

    [Theory]
    [InlineData("Banner", "Banner")]
    [InlineData("Hid_Banner", "Hid_Banner")]
    [InlineData("Show_Float", "AdFloat")]
    [InlineData("Hid_Float", "Hid_Float")]
    [InlineData("Show_Template", "Template")]
    [InlineData("Hid_Template", "Hid_Template")]
    [InlineData("Show_Feed", "Show_Feed")]
    [InlineData("Hid_Feed", "Hid_Feed")]
    [InlineData("Show_inters", "Show_V_inters")]
    [InlineData("Hid_inters", "Hid_V_inters")]
    public void EachShowAndHideReachesJavaOnceStartedAndNothingBefore(string button, string java)
    {
        Xmad xmad = Make("Xmad");
        // Sent before Start has run, so nothing may reach Java yet.
        xmad.gameObject.SendMessage(button);
        Assert.Empty(MainActivity.Calls);
        Engine.Frame(0);
        MainActivity.Calls.Clear();
        xmad.gameObject.SendMessage(button);
        Assert.Equal(new[] { java + "()" }, MainActivity.Calls);
    }

    [Fact]
    public void RewardRunsTheLatestCallbackOnceWhenJavaCallsBack()
    {
        Xmad xmad = Make("Xmad");
        Engine.Frame(0);
        // 1.5 s lets all the staggered inits finish before the reward is shown.
        Engine.Frame(1.5f);
        int granted = 0;
        xmad.Show_Reward(() => granted += 10);
        xmad.Show_Reward(() => granted++);
        Assert.Equal(0, granted);
        Engine.Frame(0);
        // Each Show_Reward sends its own Show_V_Reward, and each callback runs whatever callback
        // is held at that time. The total of 2 means the +10 callback never ran.
        Assert.Equal(2, granted);
        Assert.Equal(2, MainActivity.Calls.Count(c => c == "Show_V_Reward()"));
        xmad.Hid_Reward();
        Assert.Equal("Hid_V_Reward()", MainActivity.Calls.Last());
    }
}
