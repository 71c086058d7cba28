// Stand-in for the Google Mobile Ads SDK: no ad network. A load answers on the next frame, with a
// blank ad, or with a failure when the unit id is empty; a shown interstitial closes on the next frame.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class BannerView
	{
		string adUnitId;
		AdPosition position;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request)
		{
			if (adUnitId != string.Empty)
				Console.WriteLine("Ad banner " + adUnitId + " " + position);
		}
	}

	public class InterstitialAd
	{
		string adUnitId;
		bool loaded;

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdClosed;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			AdAnswer.NextFrame(() =>
			{
				if (adUnitId == string.Empty)
				{
					if (OnAdFailedToLoad != null)
						OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "No fill: empty ad unit id" });
					return;
				}
				loaded = true;
				if (OnAdLoaded != null)
					OnAdLoaded(this, EventArgs.Empty);
			});
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			Console.WriteLine("Ad interstitial " + adUnitId);
			AdAnswer.NextFrame(() =>
			{
				if (OnAdClosed != null)
					OnAdClosed(this, EventArgs.Empty);
			});
		}
	}

	/// <summary>Gives the ad network's answer from a kept object's Update, then goes away.</summary>
	class AdAnswer : MonoBehaviour
	{
		Action answer;

		internal static void NextFrame(Action answer)
		{
			GameObject holder = new GameObject("ad answer");
			DontDestroyOnLoad(holder);
			holder.AddComponent<AdAnswer>().answer = answer;
		}

		void Update()
		{
			answer();
			Destroy(gameObject);
		}
	}
}
