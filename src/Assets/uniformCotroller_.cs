/*
 * Dresses the player model in the chosen team's kit. Start gives the head, body, feet and thigh
 * renderers the main texture at index WorldCupLogic.playerNum in each matching texture array.
 */
using UnityEngine;

[System.Serializable]
public class UniformCotroller_ : MonoBehaviour
{
    public Texture2D[] headArr;
    public Texture2D[] bodyArr;
    public Texture2D[] RFootArr;
    public Texture2D[] LFootArr;
    public Texture2D[] RThighArr;
    public Texture2D[] LThighArr;

    public GameObject head;
    public GameObject RFoot;
    public GameObject LFoot;
    public GameObject RThigh;
    public GameObject LThigh;
    public GameObject RUpperArm;
    public GameObject LUpperArm;
    public GameObject body;

    public virtual void Start()
    {
        var x = WorldCupLogic.playerNum;
        // The body indexes with x rather than i, so every pass assigns the same textures. Each
        // array needs an entry at playerNum.
        for (int i = 0; i < headArr.Length; i++)
        {
            head.gameObject.GetComponent<Renderer>().material.mainTexture = headArr[x];
            RFoot.gameObject.GetComponent<Renderer>().material.mainTexture = RFootArr[x];
            LFoot.gameObject.GetComponent<Renderer>().material.mainTexture = LFootArr[x];
            RThigh.gameObject.GetComponent<Renderer>().material.mainTexture = RThighArr[x];
            LThigh.gameObject.GetComponent<Renderer>().material.mainTexture = LThighArr[x];

            body.gameObject.GetComponent<Renderer>().material.mainTexture = bodyArr[x];
        }
    }

    public virtual void Update()
    {
    }
}
