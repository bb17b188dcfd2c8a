/*
 * Back button: shows the pressed texture and plays a click on press, then restores the texture and
 * loads the Menu scene on release.
 */
using UnityEngine;

[System.Serializable]
public class WBack : MonoBehaviour
{
    public GUITexture back;
    public Texture2D[] back_tex;
    public AudioClip click;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
    public virtual void OnMouseUp()
    {
        back.texture = back_tex[0];
        Application.LoadLevel("Menu");
    }

    public virtual void OnMouseDown()
    {
        GetComponent<AudioSource>().PlayOneShot(click);
        back.texture = back_tex[1];
    }
}
