/*
 * Sets the static win flag when its scene starts and loads WIN after the final, match 8. Win
 * reloads WcupScene, where WorldCupLogic advances to the next match.
 */
using UnityEngine;
using System;

[Serializable]
public class YouWin : MonoBehaviour
{
    [NonSerialized]
	public static bool win;

    public virtual void Start()
    {
		win = true;
		if (WorldCupLogic.match == 8)
		{
            Application.LoadLevel("WIN");
			print ("WINER" + WorldCupLogic.countries[WorldCupLogic.playerNum]);
		}
    }

    public virtual void Update()
    {
    }

    public virtual void Win()
    {
        Application.LoadLevel("WcupScene");
    }
}
