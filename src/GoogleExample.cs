/*
 * Survives scene loads; the static count lets only the first started instance request a Google
 * Play connection.
 */
using UnityEngine;

public class GoogleExample : MonoBehaviour
{

	public static int count = 0;
	// Use this for initialization
	void Start ()
	{	
		DontDestroyOnLoad (this.gameObject);
		if(count ==0){
			count++;
			if(GooglePlayConnection.state != GPConnectionState.STATE_CONNECTED) {
				GooglePlayConnection.instance.connect();
			}
		}
	
	}
	

}
