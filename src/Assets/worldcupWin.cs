/*
 * Shows the selected country's name followed by World Champions on the title text mesh.
 */
using UnityEngine;
using System;

[Serializable]
public class worldcupWin : MonoBehaviour
{
	public TextMesh title;

    public virtual void Start()
    {
        title.text = WorldCupLogic.countries[WorldCupLogic.playerNum] + " World Champions";
    }

    public virtual void Update()
    {
    }
}
