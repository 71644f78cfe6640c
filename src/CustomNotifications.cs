/*
 * Sets up Android notifications. Awake subscribes to the Google Cloud Messaging registration and
 * message events, then initializes push and OneSignal notifications. Start cancels every scheduled
 * local notification and registers the device, unless PlayerPrefs already holds the flag that
 * OnRegstred saves on success. Local schedules a random line from mTag as a local notification and
 * keeps its id, so CanselLocal can cancel it.
 */
using UnityEngine;
using UnionAssets.FLE;

public class CustomNotifications : MonoBehaviour {

    int LastNotificationId;

    /// <summary>
    /// Local picks one of these five lines uniformly at random.
    /// </summary>
    string[] mTag = { "Sometimes, HUNTING is the only thing that make sense","HUNTING season is now open!!","EAT SLEEP HUNT","Loads of challenges are waiting for you!!"," The deadly Dinosaurs are roaming around the forest"};

    void Awake() {
		GoogleCloudMessageService.instance.addEventListener("cloud_message_service_registration_failed", OnRegFailed);
		GoogleCloudMessageService.instance.addEventListener("cloud_message_service_registration_recived", OnRegstred);
        GoogleCloudMessageService.instance.addEventListener("cloud_message_loaded", OnMessageLoaded);
		GoogleCloudMessageService.instance.InitPushNotifications();
    	GoogleCloudMessageService.instance.InitOneSignalNotifications();
    }
    void Start() {
        CancelAll();
		// Until OnRegstred has saved the flag, every launch calls Reg again.
		if(PlayerPrefs.GetString("pushnotification").Equals("registered")){
			return;
		}
		Reg ();
    }
    void Toast() {
        AndroidToast.ShowToastNotification("Hello Toast", 1);
    }
    public void Local() {
        int rnd = Random.Range(0, mTag.Length);
		// The delay 12 * 3600 equals 43,200; only the id of the latest scheduled notification is
		// kept.
		LastNotificationId = AndroidNotificationManager.instance.ScheduleLocalNotification("Age Of Dinosaurs", mTag[rnd], 12 * 3600);
    }
    void LoadLaunchNotification() {
        // Subscribing before the request means a listener is in place whenever the id arrives.
        AndroidNotificationManager.instance.OnNotificationIdLoaded += OnNotificationIdLoaded;
        AndroidNotificationManager.instance.LocadAppLaunchNotificationId();
    }
    void CanselLocal() {
		AndroidNotificationManager.instance.CancelLocalNotification(LastNotificationId, true);
    }
    void CancelAll() {
		AndroidNotificationManager.instance.CancelAllLocalNotifications();
    }
    void Reg() {
		GoogleCloudMessageService.instance.RgisterDevice();
    }
    void LoadLastMessage() {
		GoogleCloudMessageService.instance.LoadLastMessage();
    }
    void LocalNitificationsListExample() {
    }
    void  OnRegFailed() {
        AN_PoupsProxy.showMessage("Reg Failed", "GCM Registration failed :(");
    }
    void OnNotificationIdLoaded(int notificationid) {
        AN_PoupsProxy.showMessage("Loaded", "App was laucnhed with notification id: " + notificationid);
    }
    void OnRegstred() {
		PlayerPrefs.SetString("pushnotification", "registered");
    }
    void OnMessageLoaded() {
		AN_PoupsProxy.showMessage("Message Loaded", "Last GCM Message: " + GoogleCloudMessageService.instance.lastMessage);
    }
}
