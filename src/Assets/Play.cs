/*
 * Start button: plays a click when pressed and loads the SceneSelection scene when released.
 */
using UnityEngine;

[System.Serializable]
public class Play : MonoBehaviour
{
    public GUITexture play;
    public Texture2D[] play_tex;
    public AudioClip click;


    public virtual void  Start()
    {
    }

    public virtual void  Update()
    {
    }
    public virtual void OnMouseUp()
    {
        Application.LoadLevel("SceneSelection");
    }

    public virtual void  OnMouseDown()
    {
        GetComponent<AudioSource>().PlayOneShot(click);
    }
}
