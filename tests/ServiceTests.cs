/*
 * Checks how the sign-in, notification and plus-button components behave once Engine.Frame runs.
 * Results are read from static state such as GooglePlayConnection.state, the notification
 * manager's pending list and AN_PlusButton.shown, so several facts reset those statics first.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ServiceTests : Level {
	[Fact]
	public void FirstSignInIsKeptAndConnectsLaterOnesDoNothing () {
		// Resetting both statics starts the fact with no earlier GoogleExample and no connection.
		GoogleExample.count = 0;
		GooglePlayConnection.state = GPConnectionState.STATE_DISCONNECTED;
		var first = new GameObject ("Google");
		first.AddComponent<GoogleExample> ();
		Engine.Frame (0f);
		Assert.Equal (GPConnectionState.STATE_CONNECTED, GooglePlayConnection.state);
		Application.LoadLevel ("Level 1");
		// The first object must survive a level load; Unity's equality reports a destroyed object
		// as null.
		Assert.False (first == null);
		// The connection is dropped again so that staying disconnected shows the second instance
		// did not connect.
		GooglePlayConnection.state = GPConnectionState.STATE_DISCONNECTED;
		new GameObject ("Google").AddComponent<GoogleExample> ();
		Engine.Frame (0f);
		Assert.Equal (GPConnectionState.STATE_DISCONNECTED, GooglePlayConnection.state);
	}

	[Fact]
	public void StartCancelsRemindersAndRegistersForPushOnce () {
		var reminders = AndroidNotificationManager.instance.pending;
		int registrations = 0;
		GoogleCloudMessageService.instance.addEventListener ("cloud_message_service_registration_recived", () => registrations++);
		// Each of two starts must cancel a stale reminder, but the registration event fires only
		// on the first, so the count stays at one.
		for (int start = 1; start <= 2; start++) {
			Application.LoadLevel ("Level " + start);
			AndroidNotificationManager.instance.ScheduleLocalNotification ("Old", "Old", 60);
			new GameObject ("Notifications").AddComponent<CustomNotifications> ();
			Engine.Frame (0f);
			Assert.Empty (reminders);
			Assert.Equal ("registered", PlayerPrefs.GetString ("pushnotification"));
			Assert.Equal (1, registrations);
		}
	}

	[Fact]
	public void LocalSchedulesOneOfTheMessagesTwelveHoursAheadAndPopupsShow () {
		var notifications = new GameObject ("Notifications").AddComponent<CustomNotifications> ();
		Engine.Frame (0f);
		notifications.Local ();
		var reminder = Assert.Single (AndroidNotificationManager.instance.pending).Value;
		// The private mTag field is read by reflection to get the messages the reminder may use.
		var messages = (string[]) typeof (CustomNotifications).GetField ("mTag", BindingFlags.Instance | BindingFlags.NonPublic).GetValue (notifications);
		Assert.NotEmpty (reminder.title);
		Assert.Contains (reminder.message, messages);
		// 43200 seconds is twelve hours.
		Assert.Equal (43200, reminder.seconds);
		// Console output is captured so the log lines can be checked, and the original writer is
		// restored before asserting.
		var stdout = Console.Out;
		var output = new StringWriter ();
		Console.SetOut (output);
		GoogleCloudMessageService.instance.dispatch ("cloud_message_service_registration_failed");
		GoogleCloudMessageService.instance.lastMessage = "Hello";
		GoogleCloudMessageService.instance.LoadLastMessage ();
		Console.SetOut (stdout);
		Assert.Contains ("Reg Failed", output.ToString ());
		Assert.Contains ("Hello", output.ToString ());
	}

	[Fact]
	public void PlusButtonShowsAtStartAndHidesWhenDestroyed () {
		AN_PlusButton.shown.Clear ();
		var plus = new GameObject ("Plus");
		plus.AddComponent<PlusButtons> ();
		Engine.Frame (0f);
		var button = Assert.Single (AN_PlusButton.shown);
		Assert.StartsWith ("https://play.google.com/store/apps/details?id=", button.url);
		Assert.Equal (AN_PlusBtnSize.SIZE_STANDARD, button.size);
		Assert.Equal (AN_PlusBtnAnnotation.ANNOTATION_INLINE, button.annotation);
		Assert.Equal (TextAnchor.UpperCenter, button.gravity);
		// Destroying the object and running a frame must remove the button from the shown list.
		GameObject.Destroy (plus);
		Engine.Frame (0f);
		Assert.Empty (AN_PlusButton.shown);
	}
}
