/*
 * Runs a ten-team World Cup as nine matches in sequence. On a fresh start it picks one of six
 * opponent orders and target rows at random, removes the player's team from that order, and shows
 * the match, flags, fixture and target. State lives in statics, so it survives reloads of this
 * scene. When YouWin has set win, Start calls nextMatch instead, which advances match and shows
 * the next opponent and target. The current target is also written to PlayerPrefs under Target.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class WorldCupLogic : MonoBehaviour
{
    public RawImage yourFlag;
    public RawImage opponentFlag;
    public Text titleText;
	public Text scoreText;
    public Text matchText;
    public Texture2D[] flags;
    public GameObject subMenu;

    [System.NonSerialized]
    public static string[] countries = new string[] {"Pakistan", "India","New Zealand" ,"England", "South Africa","West Indies",
														"Sir Lanka","Australia","Bangladesh","Zimbabwe"};

	/// <summary>
	/// Each row lists the team indices 0 to 9 exactly once, so removing playerNum leaves exactly
	/// nine opponents.
	/// </summary>
	private int[] randomOpp1 = new int[]{9,8,5,1,0,2,4,3,6,7};
	private int[] randomOpp2 = new int[]{8,9,7,5,1,6,2,4,3,0};
	private int[] randomOpp3 = new int[]{3,9,8,2,1,0,7,5,6,4};
	private int[] randomOpp4 = new int[]{1,8,9,7,6,5,4,3,0,2};
	private int[] randomOpp5 = new int[]{2,3,4,9,0,8,7,6,5,1};
	private int[] randomOpp6 = new int[]{4,6,8,3,2,1,9,0,7,5};
	private int[][] OPPONENT;

	/// <summary>
	/// Targets are indexed by match, and the same rand selects both the opponent row and the target
	/// row.
	/// </summary>
	private int[] target1 = new int[]{40,50,60 ,70,80,90,100,110,120,130};
	private int[] target2 = new int[]{42,52,63,74,82,93,102,111,124,135};
	private int[] target3 = new int[]{38,47,57,68,77,88,99,108,118,120};
	private int[] target4 = new int[]{45,55,65,75,85,95,105,115,125,140};
	private int[] target5 = new int[]{48,58,68,79,90,99,108,120,135,150};
	private int[] target6 = new int[]{50,60,70,80,90,100,110,130,150,170};
	private int[][] TARGET;

    [System.NonSerialized]
	public static int [] Opp = new int [9];
    [System.NonSerialized]
    public static int playerNum;
    [System.NonSerialized]
	private static int rand;
    [System.NonSerialized]
	public static int match;

    public WorldCupLogic()
    {
        OPPONENT = new int[][]{ randomOpp1, randomOpp2, randomOpp3, randomOpp4, randomOpp5, randomOpp6 };
        TARGET = new int[][]{ target1, target2, target3, target4, target5, target6 };
    }

    public virtual void Start()
    {
        int x = 0;
        if (!YouWin.win)
        {
            YouWin.win = false;
            // The integer overload excludes its upper bound, so rand is 0 to 5, one value per row.
            rand = Random.Range(0, 6);
            match = 0;
            for (int i = 0; i < OPPONENT[rand].Length; i++)
            {
                // Skips the player's own index by stepping past it, and ends the loop if it is
                // last in the row. Example: rand 0 and playerNum 5 give Opp 9,8,1,0,2,4,3,6,7.
                if (OPPONENT[rand][i] == playerNum)
                {
                    if (i == OPPONENT[rand].Length - 1)
                    {
                        break;
                    }
                    i++;
                }
                Opp[x++] = OPPONENT[rand][i];
                print("aaaa" + Opp[x - 1] + "=" + OPPONENT[rand][i]);
            }

            matchText.text = "Match " + (match + 1);
            yourFlag.texture = flags[playerNum];
            opponentFlag.texture = flags[Opp[match]];
            titleText.text = countries[playerNum] + " VS " + countries[Opp[match]];
            scoreText.text = "Target   : " + TARGET[rand][match];

			PlayerPrefs.SetInt ("Target",TARGET [rand][match]);
        }
		else
			nextMatch();
    }

    public virtual void nextMatch()
    {
        YouWin.win = false;
        match++;
        yourFlag.texture = flags[playerNum];
        opponentFlag.texture = flags[Opp[match]];
        // Matches 0 to 5 are group games, and 6, 7 and 8 are the quarter final, semi final and
        // final.
        if (match <= 5)
            matchText.text = "Match " + (match + 1);
        else if (match == 6)
            matchText.text = "Quarter Final";
        else if (match == 7)
            matchText.text = "Semi Final";
        else if (match == 8)
            matchText.text = "Worldcup Final";
        titleText.text = countries[playerNum] + " VS " + countries[Opp[match]];
        scoreText.text = "Target   : " + TARGET[rand][match];
		PlayerPrefs.SetInt ("Target",TARGET [rand][match]);
        subMenu.active = true;
    }
    public virtual void Update()
    {
    }
}
