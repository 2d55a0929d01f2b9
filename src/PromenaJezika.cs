/*
 * Holds an Inspector reference to a uniqueLocalization component, a fixed list of 21 language
 * names and BrojJezik set to -1; Start and Update have empty bodies.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class PromenaJezika : MonoBehaviour
{
    public uniqueLocalization JezikSkripta;

    private String[] ImenaLok = { "Engleski", "Francuski", "Spanski", "Ruski", "Nemacki",
    "Portugalski", "Arapski", "Holandski", "Srpski", "Hrvatski",
    "Malezijski", "Turski", "Italijanski", "Indonezanski", "Vietnamski",
    "Grcki", "Danski", "Tajlandski", "Poljski", "Norveski", "Kineski"};

    int BrojJezik = -1; 

    void Start()
    {

        

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    
}
