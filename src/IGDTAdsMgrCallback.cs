/// <summary>
/// The game's listeners for the Java ad SDK's events; the proxies in GDTAndroidMgrCallback.cs call them
/// on the main thread.
/// </summary>
public interface IGDTAdsMgrCallback
{
	void OnFragmentCreated();
}

public interface IUnifiedBannerCallback
{
	void OnUnifiedBannerReady();
	void OnUnifiedBannerError();
}

public interface IRewardVideoCallback
{
	void OnRewardVideoReady();
	void OnRewardVideoError();
	void OnRewardVideoCompleted();
	void OnRewardVideoClosed();
}

public interface IUnifiedInterstitialCallback
{
	void OnUnifiedInterstitialReady();
	void OnUnifiedInterstitialError();
	void OnUnifiedInterstitialClosed();
}

/// <summary>
/// index is the native ad slot that the event belongs to.
/// </summary>
public interface INativeExpressCallback
{
	void OnNativeExpressReady(int index);
	void OnNativeExpressError(int index);
	void OnNativeExpressClosed(int index);
}
