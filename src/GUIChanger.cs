/*
 * Shows and toggles two settings stored in PlayerPrefs: which hand the controllers use, and
 * whether a melee button is active. Start loads both stored ints into public static fields and
 * writes each label. GuiChange and MeleeChange each flip one value between 0 and 1, save it, and
 * rewrite only their own label.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIChanger : MonoBehaviour {
    
    public static int guiRight;
    public static int meleeActive;
    string guiName;
    string guiNameMelee;
    public GameObject textObject;
    public GameObject textObjectMeelee;

    
	// Use this for initialization
	void Start () {
        // Keys that have never been saved read as 0, so a first run shows "Right" and "Not
        // Active".
        meleeActive = PlayerPrefs.GetInt("meeleActive");
        guiRight = PlayerPrefs.GetInt("guiChange");
        // Only a stored 1 means "Left"; any other value shows "Right".
        if (guiRight == 1)
        {
            guiName = "Left";
        }
        else
        {
            guiName = "Right";
        }

        if (meleeActive == 1)
        {
            guiNameMelee = "Active";
        }
        else
        {
            guiNameMelee = "Not Active";
        }
        textObject.GetComponent<Text>().text = "Controllers: " + "\nCurrent settings: " + guiName + " hand";
        textObjectMeelee.GetComponent<Text>().text = "Melee Button: " + "\nCurrent settings: " + guiNameMelee;
    }

    public void GuiChange()
    {
        // Any nonzero value, not only 1, becomes 0, so the stored value always ends up as 0 or 1.
        if (guiRight == 0)
        {
            guiRight = 1;
            PlayerPrefs.SetInt("guiChange", guiRight);
        }
        else
        {
            guiRight = 0;
            PlayerPrefs.SetInt("guiChange", guiRight);
        }
        if (guiRight == 1)
        {
            guiName = "Left";
        }
        else
        {
            guiName = "Right";
        }
        textObject.GetComponent<Text>().text = "Controllers: " + "\nCurrent settings: " + guiName + " hand";
    }

    public void MeleeChange()
    {
        // As with the hand setting, any nonzero value resets to 0.
        if (meleeActive == 0)
        {
            meleeActive = 1;
            PlayerPrefs.SetInt("meeleActive", meleeActive);
        }
        else
        {
            meleeActive = 0;
            PlayerPrefs.SetInt("meeleActive", meleeActive);
        }
        if (meleeActive == 1)
        {
            guiNameMelee = "Active";
        }
        else
        {
            guiNameMelee = "Not Active";
        }
        Debug.Log(meleeActive);
        textObjectMeelee.GetComponent<Text>().text = "Melee Button: " + "\nCurrent settings: " + guiNameMelee;
    }

}
