/*
 * Animates a loading ellipsis in uitext: starting after two seconds, i advances every 0.3 seconds,
 * showing one, two or three dots, then blank.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loadingscript : MonoBehaviour {


	public Text uitext;

	int i = 1;

		void Start () {
			InvokeRepeating("LaunchProjectile", 2.0f, 0.3F);
		}
		
			void Update () {

			// After 4 it wraps to 0, which falls to the default branch, so the blank text holds
			// for one extra step.
			if (i > 4) {
				i = 0;
			}

			switch (i)

		{
		case 4:

			uitext.text = string.Empty;
			break;
				
			    
		case 3:

			uitext.text = "...";
			break;

		case 2:

			uitext.text = ".. ";
			break;

		case 1:

			uitext.text = ".";
			break;
		
		default:
			print("Incorrect intelligence level.");
			break;
			}
		}
		void LaunchProjectile () {

			i = i + 1;
				        
		    }
	}
