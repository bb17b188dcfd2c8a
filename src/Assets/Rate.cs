/*
 * Rate button: plays a click on press and, on release, opens the game's store page in the browser.
 */
using UnityEngine;

[System.Serializable]
public class Rate : MonoBehaviour
{
    public GUITexture rate;
    public Texture2D[] rate_tex;
    public AudioClip click;


    public virtual void  Start()
    {
    }

    public virtual void  Update()
    {
    }
    public virtual void OnMouseUp()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.tordadex.cricketseries");

    }

    public virtual void  OnMouseDown()
    {
        GetComponent<AudioSource>().PlayOneShot(click);
    }
}
