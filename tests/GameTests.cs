using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// Any ad listener: notes each call, and whether it came off the main thread.
    /// </summary>
    public class Heard : DispatchProxy
    {
        /// <summary>
        /// Shared by every listener, so one list shows the order of calls across all the callbacks.
        /// </summary>
        public static readonly List<string> Calls = new List<string>();
        public static int mainThread;
        public string name;

        public static T Listener<T>(string name)
        {
            // DispatchProxy makes an object that implements T and derives from Heard, so the cast
            // back to Heard is needed to set its name.
            T listener = Create<T, Heard>();
            ((Heard)(object)listener).name = name;
            return listener;
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            // Only main-thread calls leave the suffix empty, so any expected string also checks
            // which thread the call came on.
            string thread = Thread.CurrentThread.ManagedThreadId == mainThread ? "" : " off the main thread";
            // Arguments are joined into the entry, so the native counts show up as "(3)", "(1)"
            // and "(2)".
            Calls.Add(name + "." + method.Name + "(" + string.Join(", ", args) + ")" + thread);
            return null;
        }
    }

    [Fact]
    public void JavaEventsReachTheListenerOfTheMomentOnTheMainThreadInOrder()
    {
        // Must be set before any callback runs, or every call would be marked as off the main
        // thread.
        Heard.mainThread = Thread.CurrentThread.ManagedThreadId;
        Heard.Calls.Clear();
        GDTAndroidMgrCallback manager = new GDTAndroidMgrCallback(Heard.Listener<IGDTAdsMgrCallback>("manager"));
        UnifiedBannerCallback banner = new UnifiedBannerCallback(Heard.Listener<IUnifiedBannerCallback>("banner"));
        RewardVideoCallback reward = new RewardVideoCallback(Heard.Listener<IRewardVideoCallback>("old"));
        UnifiedInterstitialback inters = new UnifiedInterstitialback(Heard.Listener<IUnifiedInterstitialCallback>("inters"));
        NativeExpressCallback native = new NativeExpressCallback(Heard.Listener<INativeExpressCallback>("native"));
        Thread java = new Thread(() =>
        {
            manager.Invoke("OnFragmentCreated");
            banner.Invoke("OnAdReady");
            banner.Invoke("OnAdError");
            reward.Invoke("OnAdReady");
            reward.Invoke("OnAdError");
            reward.Invoke("OnRewardVideoCompleted");
            reward.Invoke("OnRewardVideoClosed");
            inters.Invoke("OnAdReady");
            inters.Invoke("OnAdError");
            inters.Invoke("OnAdClosed");
            native.Invoke("OnAdReady", 3);
            native.Invoke("OnAdError", 1);
            native.Invoke("OnAdClosed", 2);
        });
        java.Start();
        java.Join();
        // The listener is swapped after the events are queued. The expected "reward." entries show
        // that the listener is read when the event is delivered, not when it is queued.
        reward.listener = Heard.Listener<IRewardVideoCallback>("reward");
        // Nothing reaches a listener while the Java thread runs. Delivery waits for a frame.
        Assert.Empty(Heard.Calls);

        // One frame delivers every queued event, in the order the Java thread raised them.
        Engine.Frame(0);
        Assert.Equal(new[]
        {
            "manager.OnFragmentCreated()",
            "banner.OnUnifiedBannerReady()", "banner.OnUnifiedBannerError()",
            "reward.OnRewardVideoReady()", "reward.OnRewardVideoError()",
            "reward.OnRewardVideoCompleted()", "reward.OnRewardVideoClosed()",
            "inters.OnUnifiedInterstitialReady()", "inters.OnUnifiedInterstitialError()", "inters.OnUnifiedInterstitialClosed()",
            "native.OnNativeExpressReady(3)", "native.OnNativeExpressError(1)", "native.OnNativeExpressClosed(2)",
        }, Heard.Calls);
    }

    public class Manager : MonoSingleton<Manager>
    {
        public int inits;

        protected override void OnSingletonInit()
        {
            inits++;
        }
    }

    [Fact]
    public void MonoSingletonMakesItsObjectOnceAndTheLastToWakeTakesOver()
    {
        // The first read of Instance makes a GameObject named after the type and runs
        // OnSingletonInit once.
        Manager made = Manager.Instance;
        Assert.Equal("Manager", made.gameObject.name);
        Assert.Same(made, Manager.Instance);
        Assert.Equal(1, made.inits);

        // The new component takes over Instance as soon as it wakes. Its own init count is 1, so
        // init runs once per component.
        Manager woken = new GameObject("Another").AddComponent<Manager>();
        Assert.Same(woken, Manager.Instance);
        Assert.Equal(1, woken.inits);
    }

    public class Plain : Singleton<Plain> { }

    [Fact]
    public void SingletonMakesOnePlainObject()
    {
        Assert.NotNull(Plain.Instance);
        Assert.Same(Plain.Instance, Plain.Instance);
    }

    [Fact]
    public void SavedStageListReadsWithEveryField()
    {
        // Section 12 gives only its id, so its flags must come back false. Stage 2 has an empty
        // section list.
        string saved = @"{""stage"": [{""stageId"": 1, ""stageName"": ""Spring"", ""illust"": ""s.png"", ""isStageOpen"": true,
            ""section"": [{""sectionId"": 11, ""sectionName"": ""Buds"", ""question"": ""Q"", ""answer"": ""A"", ""hint"": ""H"",
                ""answer_x"": 4, ""answer_y"": 5, ""answer_w"": 60, ""answer_h"": 70, ""answer_image"": ""a.png"",
                ""isHint"": true, ""isSectionOpen"": true, ""isPrefect"": true}, {""sectionId"": 12}]},
            {""stageId"": 2, ""section"": []}]}";
        // The data classes use public fields. Without IncludeFields the serializer skips them and
        // every value stays at its default.
        JsonData data = JsonSerializer.Deserialize<JsonData>(saved, new JsonSerializerOptions { IncludeFields = true });

        Assert.Equal(new[] { 1, 2 }, data.stage.ConvertAll(s => s.stageId));
        StageData spring = data.stage[0];
        Assert.Equal(("Spring", "s.png", true, 2), (spring.stageName, spring.illust, spring.isStageOpen, spring.section.Count));
        SectionData buds = spring.section[0];
        Assert.Equal((11, "Buds", "Q", "A", "H", "a.png"), (buds.sectionId, buds.sectionName, buds.question, buds.answer, buds.hint, buds.answer_image));
        Assert.Equal((4, 5, 60, 70), (buds.answer_x, buds.answer_y, buds.answer_w, buds.answer_h));
        Assert.True(buds.isHint && buds.isSectionOpen && buds.isPrefect);
        Assert.Equal((12, false), (spring.section[1].sectionId, spring.section[1].isSectionOpen));
        Assert.Empty(data.stage[1].section);
    }
}
