/*
 * Bridges Java-side ad event interfaces to C# listeners. Each sealed class extends
 * AndroidJavaProxy with the fully qualified name of one Java interface, so Java code given an
 * instance can call its methods by name. Every method only queues a lambda on
 * AndroidSDKUtility.UnityDispatcher, and that lambda later calls the matching method on the stored
 * listener. As a result, listener code does not run inside the Java call itself.
 */
using UnityEngine;
/// <summary>
/// The Java interface name passed to the base constructor, and each public method name, must match
/// the Java side exactly, because AndroidJavaProxy finds C# methods by the name of the invoked Java
/// method.
/// </summary>
public sealed class GDTAndroidMgrCallback : AndroidJavaProxy
{
	/// <summary>
	/// The listener is read when the queued task runs, not when Java calls in, so reassigning this
	/// public field before then redirects events that are already pending.
	/// </summary>
	public IGDTAdsMgrCallback listener;
	public GDTAndroidMgrCallback(IGDTAdsMgrCallback listener) : base("com.rentador.gdtads.IGDTAdsMgrCallback")
    {
		this.listener = listener;
    }

	public void OnFragmentCreated()
	{
        AndroidSDKUtility.UnityDispatcher.PostTask(() =>
        {
			listener.OnFragmentCreated();
        });
	}

}
public sealed class UnifiedBannerCallback : AndroidJavaProxy
{
	public IUnifiedBannerCallback listener;
	public UnifiedBannerCallback(IUnifiedBannerCallback listener) : base("com.rentador.gdtads.IUnifiedBannerCallback")
    {
		this.listener = listener;
    }

	public void OnAdReady()
	{
        AndroidSDKUtility.UnityDispatcher.PostTask(() =>
        {
			listener.OnUnifiedBannerReady();
        });
	}

	public void OnAdError()
	{
        AndroidSDKUtility.UnityDispatcher.PostTask(() =>
        {
			listener.OnUnifiedBannerError();
        });
	}

}

public sealed class RewardVideoCallback : AndroidJavaProxy
{
	public IRewardVideoCallback listener;
	public RewardVideoCallback(IRewardVideoCallback listener) : base("com.rentador.gdtads.IRewardVideoCallback")
    {
		this.listener = listener;
    }

	/// <summary>
	/// The Java-side names are generic (OnAdReady, OnAdError) while the listener methods carry the
	/// ad type, so each proxy renames the event rather than forwarding it unchanged.
	/// </summary>
	public void OnAdReady()
	{
        AndroidSDKUtility.UnityDispatcher.PostTask(() =>
        {
			listener.OnRewardVideoReady();
        });
	}
    public void OnAdError()
    {
        AndroidSDKUtility.UnityDispatcher.PostTask(() =>
        {
			listener.OnRewardVideoError();
        });
    }
	
	public void OnRewardVideoCompleted()
    {
        AndroidSDKUtility.UnityDispatcher.PostTask(() =>
        {
			listener.OnRewardVideoCompleted();
        });
    }
	
	public void OnRewardVideoClosed()
    {
        AndroidSDKUtility.UnityDispatcher.PostTask(() =>
        {
			listener.OnRewardVideoClosed();
        });
    }
}
public sealed class UnifiedInterstitialback : AndroidJavaProxy
{
	public IUnifiedInterstitialCallback listener;
	public UnifiedInterstitialback(IUnifiedInterstitialCallback listener) : base("com.rentador.gdtads.IUnifiedInterstitialCallback")
    {
		this.listener = listener;
    }

	public void OnAdReady()
	{
        AndroidSDKUtility.UnityDispatcher.PostTask(() =>
        {
			listener.OnUnifiedInterstitialReady();
        });
	}
    public void OnAdError()
    {
        AndroidSDKUtility.UnityDispatcher.PostTask(() =>
        {
			listener.OnUnifiedInterstitialError();
        });
    }
	
	public void OnAdClosed()
    {
        AndroidSDKUtility.UnityDispatcher.PostTask(() =>
        {
			listener.OnUnifiedInterstitialClosed();
        });
    }
}
public sealed class NativeExpressCallback : AndroidJavaProxy
{
	public INativeExpressCallback listener;
	public NativeExpressCallback(INativeExpressCallback listener) : base("com.rentador.gdtads.INativeExpressCallback")
    {
		this.listener = listener;
    }

	/// <summary>
	/// The index is captured by value into the lambda, so each queued call reports the index from
	/// its own Java call, even if several are pending.
	/// </summary>
	public void OnAdReady(int index)
	{
        AndroidSDKUtility.UnityDispatcher.PostTask(() =>
        {
			listener.OnNativeExpressReady(index);
        });
	}
    public void OnAdError(int index)
    {
        AndroidSDKUtility.UnityDispatcher.PostTask(() =>
        {
			listener.OnNativeExpressError(index);
        });
    }
	
	public void OnAdClosed(int index)
    {
        AndroidSDKUtility.UnityDispatcher.PostTask(() =>
        {
			listener.OnNativeExpressClosed(index);
        });
    }
}
