// Stand-in for the Tnk ad SDK (namespace TnkAd): a plain ad service. Like the SDK, it answers on a later frame
// the handler component on the GameObject named by the handler name. A prepared ad loads (onLoad) and showing it
// closes it (onClose with closeType); the publish state and the point balance stay 0 until a test sets them.
using UnityEngine;

namespace TnkAd
{
	public class EventHandler : MonoBehaviour
	{
		public virtual void onLoad() { }
		public virtual void onClose(int type) { }
		public virtual void onFailure(int errCode) { }
		public virtual void onReturnQueryPoint(int point) { }
		public virtual void onReturnQueryPublishState(int state) { }
		public virtual void onReturnPurchaseItem(long curPoint, long seqId) { }
	}

	public class Plugin
	{
		static Plugin _instance;
		public static Plugin Instance { get { if (_instance == null) _instance = new Plugin(); return _instance; } }

		public int publishState;
		public int point;
		public int closeType;
		string _loadedHandler;

		static void _answer(string handlerName, System.Action<EventHandler> call)
		{
			Runtime.Later(() =>
			{
				GameObject go = GameObject.Find(handlerName);
				EventHandler handler = go == null ? null : go.GetComponent<EventHandler>();
				if (handler != null) call(handler);
			});
		}

		public void queryPoint(string handlerName)
		{
			int balance = point;
			_answer(handlerName, h => h.onReturnQueryPoint(balance));
		}

		public void queryPublishState(string handlerName)
		{
			int state = publishState;
			_answer(handlerName, h => h.onReturnQueryPublishState(state));
		}

		public void prepareInterstitialAd(string logicName, string handlerName)
		{
			Debug.Log("[tnk] prepare " + logicName + " for " + handlerName);
			_answer(handlerName, h => { _loadedHandler = handlerName; h.onLoad(); });
		}

		public void showInterstitialAd()
		{
			string handlerName = _loadedHandler;
			_loadedHandler = null;
			if (handlerName == null) return;
			Debug.Log("[tnk] show ad of " + handlerName);
			int type = closeType;
			_answer(handlerName, h => h.onClose(type));
		}
	}
}
