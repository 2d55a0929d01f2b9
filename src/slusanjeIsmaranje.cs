using UnityEngine;
using System.Collections;

/// <summary>
/// The talking pet's turns on the listening object: listen, record what was heard, play it back
/// while the pet talks, then listen again.
/// </summary>
public class slusanjeIsmaranje : MonoBehaviour
{
    private MicControlC mikrofon;

    void Awake()
    {
        mikrofon = GetComponent<MicControlC>();
    }
    void OnEnable()
    {
        mikrofon.ProveriSlushanje();
    }
    public void ProverioSlushanje(bool cuo)
    {
        if (cuo)
        {
            mikrofon.Snimaj();
        }
        else
        {
            mikrofon.ProveriSlushanje();
        }
    }
    public void Pushtam(float vreme)
    {
        GameObject.Find("KontrolaMacke").SendMessage("PremiumAnimacije", 2);  //prica
        StartCoroutine("Prica", vreme);
    }
    IEnumerator Prica(float vreme)
    {
        yield return new WaitForSeconds(vreme);
        GameObject.Find("KontrolaMacke").SendMessage("PremiumAnimacije", 1);
        // The playback raised the mixer to 0; it is muted again while listening.
        mikrofon.mixer.SetFloat("pricanjeAtten", -80f);
        mikrofon.ProveriSlushanje();
    }
}
