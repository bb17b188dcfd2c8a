/*
 * Handles a tap on the in-game advert. On release it opens a store page in the browser, hides the
 * advert's object and activates the admob object.
 */
using UnityEngine;

[System.Serializable]
public class OurAd : MonoBehaviour
{
    public GUITexture ad;
    public Texture2D[] ad_tex;
    public AudioClip click;
    public GameObject admob;


    public virtual void  Start()
    {
    }

    public virtual void  Update()
    {
    }

    public virtual void  OnMouseUp()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.hillRacing&hl=en");
        ad.gameObject.SetActive(false);
        admob.gameObject.SetActive(true);
    }

    public virtual void  OnMouseDown()
    {
    }
}
