/*
 * Toggles global audio on tap by flipping AudioListener.pause and swapping the icon between
 * sound_tex[0] and sound_tex[1]. The state is read from the texture name, so the textures must be
 * named SPEAKER and MUTE.
 */
using UnityEngine;

[System.Serializable]
public class Pause : MonoBehaviour
{
    public GUITexture sound;
    public Texture2D[] sound_tex;

    public virtual void  Start()
    {
        // AudioListener.pause outlives scene loads, so the icon is synced at start.
        if (AudioListener.pause)
            sound.texture = sound_tex[1];
    }

    public virtual void  Update()
    {
    }
    public virtual void OnMouseDown()
    {
        if (sound.texture.name == "SPEAKER")
        {
            AudioListener.pause = true;
            sound.texture = sound_tex[1];
        }
        else
            if (sound.texture.name == "MUTE")
            {
                AudioListener.pause = false;
                sound.texture = sound_tex[0];
            }
    }
}
