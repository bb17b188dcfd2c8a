/*
 * Replay button: clears the shared Move1 score when its scene starts and, on release, reloads the
 * current scene.
 */
using UnityEngine;

[System.Serializable]
public class Replay : MonoBehaviour
{
    public GUITexture replay;
    public Texture2D[] replay_tex;
    public AudioClip click;

    public virtual void  Start()
    {
        Move1.score = 0;
    }

    public virtual void  Update()
    {
    }
    public virtual void OnMouseUp()
    {
        replay.texture = replay_tex[0];
        // Time.timeScale is global and survives a scene load, so normal speed is restored first.
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
    }

    public virtual void OnMouseDown()
    {
        GetComponent<AudioSource>().PlayOneShot(click);
        replay.texture = replay_tex[1];
    }
}
