// Stand-in for the Android Native plugin's calls: its event dispatcher, push messages, local
// reminders, toasts and popups, the +1 button and the Google Play sign-in. No device, push server
// or Play service is reached: the registration is received and the connection is made at once,
// reminders are kept pending in memory, and toasts and popups are written as lines.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnionAssets.FLE;

namespace UnionAssets.FLE {
	public delegate void EventHandlerFunction ();

	public class EventDispatcher {
		Dictionary<string, EventHandlerFunction> listeners = new Dictionary<string, EventHandlerFunction> ();

		public void addEventListener (string eventName, EventHandlerFunction handler) {
			listeners[eventName] = listeners.GetValueOrDefault (eventName) + handler;
		}

		public void dispatch (string eventName) {
			listeners.GetValueOrDefault (eventName)?.Invoke ();
		}
	}
}

public class GoogleCloudMessageService : EventDispatcher {
	public static readonly GoogleCloudMessageService instance = new GoogleCloudMessageService ();
	public string lastMessage;

	public void InitPushNotifications () { }
	public void InitOneSignalNotifications () { }
	public void RgisterDevice () { dispatch ("cloud_message_service_registration_recived"); }
	public void LoadLastMessage () { dispatch ("cloud_message_loaded"); }
}

public class AndroidNotificationManager {
	public static readonly AndroidNotificationManager instance = new AndroidNotificationManager ();
	public readonly Dictionary<int, (string title, string message, int seconds)> pending = new Dictionary<int, (string title, string message, int seconds)> ();
	public event Action<int> OnNotificationIdLoaded;
	int lastId;

	public int ScheduleLocalNotification (string title, string message, int seconds) {
		pending[++lastId] = (title, message, seconds);
		return lastId;
	}

	public void CancelLocalNotification (int id, bool clearFromTray) { pending.Remove (id); }
	public void CancelAllLocalNotifications () { pending.Clear (); }
	// The app was not launched from a reminder here: the id is 0.
	public void LocadAppLaunchNotificationId () { OnNotificationIdLoaded?.Invoke (0); }
}

public class AndroidToast {
	public static void ShowToastNotification (string text, int duration) { Console.WriteLine (text); }
}

public class AN_PoupsProxy {
	public static void showMessage (string title, string message) { Console.WriteLine (title + ": " + message); }
}

public enum AN_PlusBtnSize { SIZE_STANDARD }

public enum AN_PlusBtnAnnotation { ANNOTATION_INLINE }

public class AN_PlusButton {
	// The buttons on the device's screen.
	public static readonly List<AN_PlusButton> shown = new List<AN_PlusButton> ();
	public readonly string url;
	public readonly AN_PlusBtnSize size;
	public readonly AN_PlusBtnAnnotation annotation;
	public TextAnchor gravity { get; private set; }

	public AN_PlusButton (string url, AN_PlusBtnSize size, AN_PlusBtnAnnotation annotation) {
		this.url = url;
		this.size = size;
		this.annotation = annotation;
	}

	public void SetGravity (TextAnchor gravity) { this.gravity = gravity; }
	public void Show () { if (!shown.Contains (this)) shown.Add (this); }
	public void Hide () { shown.Remove (this); }
}

public enum GPConnectionState { STATE_DISCONNECTED, STATE_CONNECTED }

public class GooglePlayConnection {
	public static readonly GooglePlayConnection instance = new GooglePlayConnection ();
	public static GPConnectionState state = GPConnectionState.STATE_DISCONNECTED;
	public void connect () { state = GPConnectionState.STATE_CONNECTED; }
}
