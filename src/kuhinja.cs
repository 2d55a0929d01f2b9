/*
 * Sets KontrolaMacke.Kuhinja while enabled and shows the slotovi objects only once the "tutorijal"
 * PlayerPrefs key exists; disabling always hides them all and clears the flag.
 */
using UnityEngine;

public class kuhinja : MonoBehaviour
{
    public GameObject[] slotovi;
    void OnEnable()
    {
        KontrolaMacke.Kuhinja = true;
            if (PlayerPrefs.HasKey("tutorijal"))
        {
            for (int i = 0; i < slotovi.Length; i++)
            {
                slotovi[i].SetActive(true);
            }
        }
    }
    void OnDisable()
    {
        for (int i = 0; i < slotovi.Length; i++)
        {
            slotovi[i].SetActive(false);
        }
        KontrolaMacke.Kuhinja = false;
    }
}
