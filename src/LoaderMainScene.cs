using UnityEngine;

/// <summary>
/// The loading screen of the first start; glavniEkran ends it through SetContinue.
/// </summary>
public class LoaderMainScene : MonoBehaviour
{
    public static LoaderMainScene instance;

    void Awake()
    {
        instance = this;
    }
    public void SetContinue()
    {
        gameObject.SetActive(false);
    }
}
