using UnityEngine;

/// <summary>
/// Rock-paper-scissors against the pet. Picks: 1 paper, 2 rock, 3 scissors. IzborMacke holds the
/// pet's pick in that order; Ishod holds draw, player wins, pet wins.
/// </summary>
public class PapirKamenMakaze : MonoBehaviour
{
    public GameObject[] IzborMacke;
    public GameObject[] Ishod;

    public void Odabir(int izbor)
    {
        int izborMacke = Random.Range(1, 4);
        int rezultat;
        if (izbor == izborMacke)
        {
            rezultat = 0;   //nereseno
        }
        else if ((izbor == 1 && izborMacke == 2) || (izbor == 2 && izborMacke == 3) || (izbor == 3 && izborMacke == 1))
        {
            rezultat = 1;   //pobedio igrac
        }
        else
        {
            rezultat = 2;   //pobedila macka
        }
        for (int i = 0; i < IzborMacke.Length; i++)
        {
            IzborMacke[i].SetActive(i == izborMacke - 1);
        }
        for (int i = 0; i < Ishod.Length; i++)
        {
            Ishod[i].SetActive(i == rezultat);
        }
    }
}
