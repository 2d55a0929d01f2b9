// Stand-in for the Google Mobile Ads Unity plug-in (GoogleMobileAds.Api): only the members src/ uses, with native ads served from a host-side queue.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api {

	/// <summary>SDK entry point; Initialize has nothing to set up.</summary>
	public static class MobileAds {
		public static void Initialize(string appId) {
		}
	}

	/// <summary>An ad request; carries nothing.</summary>
	public class AdRequest {
		private AdRequest() {
		}

		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}

	public class UnifiedNativeAdEventArgs : EventArgs {
		public UnifiedNativeAd nativeAd { get; set; }
	}

	public class AdFailedToLoadEventArgs : EventArgs {
		public string Message { get; set; }
	}

	/// <summary>
	/// Loads native ads. LoadAd takes the oldest ad queued with <see cref="QueueAd"/> and raises
	/// OnUnifiedNativeAdLoaded with it before returning; with nothing queued it raises
	/// OnAdFailedToLoad with the message "No fill". The queue is shared by all loaders.
	/// </summary>
	public class AdLoader {
		private static readonly Queue<UnifiedNativeAd> reklame = new Queue<UnifiedNativeAd>();

		public event EventHandler<UnifiedNativeAdEventArgs> OnUnifiedNativeAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		private AdLoader() {
		}

		/// <summary>Host side, used by the start: queues one ad for the next LoadAd of any loader.</summary>
		public static void QueueAd(string headline, string body, string callToAction) {
			reklame.Enqueue(new UnifiedNativeAd(headline, body, callToAction));
		}

		/// <summary>Host side: drops every queued ad that no loader has taken yet.</summary>
		public static void ClearQueuedAds() {
			reklame.Clear();
		}

		public void LoadAd(AdRequest request) {
			if (reklame.Count > 0) {
				UnifiedNativeAd ad = reklame.Dequeue();
				EventHandler<UnifiedNativeAdEventArgs> h = OnUnifiedNativeAdLoaded;
				if (h != null) h(this, new UnifiedNativeAdEventArgs { nativeAd = ad });
			} else {
				EventHandler<AdFailedToLoadEventArgs> h = OnAdFailedToLoad;
				if (h != null) h(this, new AdFailedToLoadEventArgs { Message = "No fill" });
			}
		}

		public class Builder {
			public Builder(string adUnitId) {
			}

			public Builder ForUnifiedNativeAd() {
				return this;
			}

			public AdLoader Build() {
				return new AdLoader();
			}
		}
	}

	/// <summary>A loaded native ad: its texts and blank 1x1 icon and image textures.</summary>
	public class UnifiedNativeAd {
		private readonly string headline;
		private readonly string body;
		private readonly string callToAction;
		private readonly Texture2D icon;
		private readonly List<Texture2D> images;

		internal UnifiedNativeAd(string headline, string body, string callToAction) {
			this.headline = headline;
			this.body = body;
			this.callToAction = callToAction;
			icon = new Texture2D(1, 1);
			images = new List<Texture2D> { new Texture2D(1, 1) };
		}

		public string GetHeadlineText() {
			return headline;
		}

		public string GetBodyText() {
			return body;
		}

		public string GetCallToActionText() {
			return callToAction;
		}

		public Texture2D GetIconTexture() {
			return icon;
		}

		/// <summary>A new list each call, holding the ad's one image texture.</summary>
		public List<Texture2D> GetImageTextures() {
			return new List<Texture2D>(images);
		}

		public bool RegisterCallToActionGameObject(GameObject gameObject) {
			return gameObject != null;
		}

		public bool RegisterIconImageGameObject(GameObject gameObject) {
			return gameObject != null;
		}

		public bool RegisterAdChoicesLogoGameObject(GameObject gameObject) {
			return gameObject != null;
		}

		public bool RegisterHeadlineTextGameObject(GameObject gameObject) {
			return gameObject != null;
		}

		public bool RegisterBodyTextGameObject(GameObject gameObject) {
			return gameObject != null;
		}

		/// <summary>Returns how many of the given objects are non-null.</summary>
		public int RegisterImageGameObjects(List<GameObject> gameObjects) {
			int n = 0;
			if (gameObjects != null) {
				foreach (GameObject g in gameObjects) {
					if (g != null) n++;
				}
			}
			return n;
		}

		/// <summary>Nothing to release.</summary>
		public void Destroy() {
		}
	}
}
