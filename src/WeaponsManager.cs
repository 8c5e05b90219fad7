/*
 * Unlocks weapons from a saved count kept in the static adsnump, and opens or closes the inventory
 * and popup panels. Start restores the count from PlayerPrefs. Each frame, Update shows the count
 * in textads and, at thresholds of 5, 10, 15 and 20, marks one more weapon owned and enables its
 * button. Opening the inventory pauses the game by setting Time.timeScale to 0, and closing it
 * sets it back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponsManager : MonoBehaviour
{
    public WeaponBehavior weaponS1;
    public WeaponBehavior weaponS2;
    public WeaponBehavior weaponS3;
    public WeaponBehavior weaponS4;
    public GameObject Invantory;
    public GameObject SorryPop;
    public GameObject SkippedPop;
    public int starads ;
    public Button Add1;
    public Button Add2;
    public Button Add3;
    public Button Add4;
    public static int adsnump;
    public Text textads;
    public GameObject Joystik;
    public GameObject minimap;

    void Awake()
    {
    }
    // Start is called before the first frame update
    void Start()
    {
        Loadadsnump();
    }
    void Update() 
    {
        textads.text = string.Empty +adsnump;

        // The checks are separate and cumulative: a count of 12 passes the first two, so weapons
        // one and two are unlocked and their buttons enabled, and nothing in this class sets
        // haveWeapon back to false.
        if (adsnump >= 5)
        {
            weaponS1.haveWeapon = true;
            Add1.interactable = true;
        }
        if (adsnump >= 10)
        {
            weaponS2.haveWeapon = true;
            Add2.interactable = true;
        }
        if (adsnump >= 15)
        {
            weaponS3.haveWeapon = true;
            Add3.interactable = true;
        }
        if (adsnump >= 20)
        {
            weaponS4.haveWeapon = true;
            Add4.interactable = true;
        }



    }
    public void Add1W ()
    {
            weaponS1.haveWeapon = true;
    }
    public void Add2W ()
    {
            weaponS2.haveWeapon = true;
    }
    public void Add3W ()
    {
            weaponS3.haveWeapon = true;
    }
    public void Add4W ()
    {
            weaponS4.haveWeapon = true;
    }
    public void ActiveInvantory ()
    {
        Invantory.SetActive(true);
         Joystik.SetActive(false);
        minimap.SetActive(false);
        Time.timeScale = 0;
    }
    public void DeactiveInvantory ()
    {
        Invantory.SetActive(false);
         Joystik.SetActive(true);
         minimap.SetActive(true);
         Time.timeScale = 1;
    }
    public void SorryPopAcitve()
    {
        SorryPop.SetActive(true);
        Debug.Log("SorryPopAcitve");
    }
    public void SorryPopDeacitve()
    {
        SorryPop.SetActive(false);
    }

    public void SkippedPopAcitve()
    {
        SkippedPop.SetActive(true);
    }

    public void SkkepedPopDeacitve()
    {
        SkippedPop.SetActive(false);
    }

    public void Saveadsnump() 
    {
        PlayerPrefs.SetInt("starads", starads);
        PlayerPrefs.SetInt("adsnump", adsnump);
    }
    public void Loadadsnump()
    {
         // adsnump is read only when the starads key exists, which Saveadsnump writes alongside
         // it; with no saved data the static value is left as it is.
         if (PlayerPrefs.HasKey("starads"))
           {
            adsnump = PlayerPrefs.GetInt("adsnump");
          }   
    }
}
