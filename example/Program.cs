// Plays the host's part: the scene that holds Xmad, the buttons that call it (one a command-line
// argument), and the Java ad SDK sending events to the game's listener.
using System.Threading;
using UnityEngine;

GameObject scene = new GameObject("Xmad");
Xmad xmad = scene.AddComponent<Xmad>();
for (int frame = 0; frame < 8; frame++)
{
    Engine.Frame(0.25f);
}

foreach (string button in args)
{
    if (button == "Show_Reward")
    {
        xmad.Show_Reward(() => Debug.Log("reward granted"));
    }
    else
    {
        scene.SendMessage(button);
    }
    Engine.Frame(0.25f);
}

Listener listener = new Listener();
RewardVideoCallback reward = new RewardVideoCallback(listener);
NativeExpressCallback native = new NativeExpressCallback(listener);
Thread java = new Thread(() =>
{
    reward.Invoke("OnAdReady");
    reward.Invoke("OnRewardVideoCompleted");
    reward.Invoke("OnRewardVideoClosed");
    native.Invoke("OnAdReady", 2);
});
java.Start();
java.Join();
Engine.Frame(0.25f);

/// <summary>
/// The game's listener: logs each ad event.
/// </summary>
class Listener : IRewardVideoCallback, INativeExpressCallback
{
    public void OnRewardVideoReady() { Debug.Log("reward video ready"); }
    public void OnRewardVideoError() { Debug.Log("reward video error"); }
    public void OnRewardVideoCompleted() { Debug.Log("reward video completed"); }
    public void OnRewardVideoClosed() { Debug.Log("reward video closed"); }
    public void OnNativeExpressReady(int index) { Debug.Log("native express " + index + " ready"); }
    public void OnNativeExpressError(int index) { Debug.Log("native express " + index + " error"); }
    public void OnNativeExpressClosed(int index) { Debug.Log("native express " + index + " closed"); }
}
