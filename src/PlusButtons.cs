/*
 * Creates one Plus button for a store page on Awake, anchored top centre, shows it on Start and
 * hides it when destroyed. Buttons live in the Abuttons list, which CreatePlusButtons fills only
 * while it is empty, so repeated calls add no second button.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlusButtons : MonoBehaviour
{

    private AN_PlusButton PlusButton;

    private List<AN_PlusButton> Abuttons = new List<AN_PlusButton>();



    private string PlusUrl = "https://play.google.com/store/apps/details?id=com.tellaren.littlepuppy";



    void Awake()
    {
        CreatePlusButtons();
    }

    void Start()
    {
        ShoweButtons();
    }

    public void CreatePlusButtons()
    {

        // Returning when the list already holds a button stops Awake or any later call from
        // creating a duplicate.
        if(Abuttons.Count != 0)  return;

        AN_PlusButton btn =  new AN_PlusButton(PlusUrl, AN_PlusBtnSize.SIZE_STANDARD, AN_PlusBtnAnnotation.ANNOTATION_INLINE);
        btn.SetGravity(TextAnchor.UpperCenter);


        Abuttons.Add(btn);
    }


    public void HideButtons()
    {
		foreach(AN_PlusButton b in Abuttons) {
			b.Hide();
		}
    }

    public void ShoweButtons()
    {
		foreach(AN_PlusButton b in Abuttons) {
			b.Show();
		}
    }

    void ButtonClicked()
    {

    }



    //----------------------------------------
    // UNITY EVENTS
    //----------------------------------------

    void OnDestroy()
    {
        this.HideButtons();

        if (PlusButton != null) {
            PlusButton.Hide();
        }
    }
}
