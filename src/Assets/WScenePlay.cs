/*
 * Play button of the World Cup team picker. On release it stores the swiped selection as
 * WorldCupLogic.playerNum and loads WcupScene.
 */
using UnityEngine;

[System.Serializable]
public class WScenePlay : MonoBehaviour
{
    public SwipeControl swipeCtrl;
    public GUITexture play;
    public Texture2D[] play_tex;
    public AudioClip click;

    public virtual void Awake()
    {
        if (!swipeCtrl)
            swipeCtrl = GetComponent<SwipeControl>();
        // Clearing the flag makes WorldCupLogic.Start draw a fresh tournament instead of advancing
        // to the next match.
        YouWin.win = false;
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
        WorldCupLogic.playerNum = swipeCtrl.currentValue;
        Application.LoadLevel("WcupScene");
    }

    public virtual void OnMouseDown()
    {
        GetComponent<AudioSource>().PlayOneShot(click);
        play.texture = play_tex[1];
    }
}
