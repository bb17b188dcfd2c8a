/*
 * Mode-select play button. Pressing plays a click and shows the pressed texture. Releasing
 * restores the texture and loads the scene chosen by the SwipeControl's currentValue.
 */
using UnityEngine;

[System.Serializable]
public class ScenePlay : MonoBehaviour
{
    public SwipeControl swipeCtrl;
    public GUITexture play;
    public Texture2D[] play_tex;
    public AudioClip click;

    /// <summary>
    /// Falls back to a SwipeControl on the same object when none is assigned, since OnMouseUp reads
    /// it.
    /// </summary>
    public virtual void Awake()
    {
        if (!swipeCtrl)
            swipeCtrl = GetComponent<SwipeControl>();
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
    public virtual void OnMouseUp()
    {
        play.texture = play_tex[0];

        // 0 loads ChallengeSelection, 1 InfinitPlay and 2 Worldcup. 3 and 4 load nothing, and any
        // other value does nothing.
        if (swipeCtrl.currentValue == 0)
        {
            Application.LoadLevel("ChallengeSelection");
            print("level1");
        }
        else if (swipeCtrl.currentValue == 1)
        {
            Application.LoadLevel("InfinitPlay");
        }
        else
            if (swipeCtrl.currentValue == 2)
            {
                Application.LoadLevel("Worldcup");
            }
        else
                if (swipeCtrl.currentValue == 3)
                {
                }
        else
                    if (swipeCtrl.currentValue == 4)
                    {
                        print("level5");
                    }
    }

    public virtual void OnMouseDown()
    {
        GetComponent<AudioSource>().PlayOneShot(click);
        play.texture = play_tex[1];
    }
}
