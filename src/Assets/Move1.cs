/*
 * Runs a click-to-shoot gallery. Each left click moves the gun toward the cursor, fires if
 * ammunition remains, and refreshes the score, high score, hits, shots and accuracy texts. Firing
 * is a coroutine: it checks for an Enemy-tagged 2D collider under the cursor, spends a bullet and
 * flashes the shooting texture. When the magazine empties it starts the reload coroutine. The
 * static score is shared across instances and scene loads, and Replay resets it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Move1 : MonoBehaviour
{
    public float speed = 1.50f;
    public float rotationSpeed = 90.0f;
    private Vector3 pos;
    private Quaternion qTo;
    public bool down = false;
    public float yThreshold = 0;
    public bool bounry = false;

    public Texture2D shootGun;
    public Texture2D gun;
    public GUITexture playerGun;
    public AudioClip shootSound;
    public AudioClip reloadSound;

    public int bullets = 15;
    public Texture2D[] reload;

    public Animator animator;

    public GUIText scoreText;

    [System.NonSerialized]
    public static int score;
    private int highScore;
    public GUIText bulletText;
    public GUIText highScoreText;

    public int shots;
    public GUIText killsText;

    public int counter;
    public int accuracy;
    public GUIText accuracyText;
    public GUIText shotsText;

    /// <summary>
    /// Suffix for the PlayerPrefs high-score key, so each num value keeps its own record.
    /// </summary>
    public int num;


    public virtual void Start()
    {
        highScore = PlayerPrefs.GetInt("highScore" + num);
        pos = transform.position;
        qTo = transform.rotation;
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("SceneSelection");
        }
        if (Input.GetMouseButtonDown(0))
        {
            pos.y = Mathf.Clamp(Input.mousePosition.y, 5, 172);
            pos.x = Input.mousePosition.x;
            down = true;
            pos.z = transform.position.z - Camera.main.transform.position.z;
            pos = Camera.main.ScreenToWorldPoint(pos);
            // ShootAnim runs synchronously up to its first yield, so a hit's +100 is already in
            // score when the text below is written. During a reload bullets is -1, so clicks don't
            // fire.
            if (bullets > 0)
                StartCoroutine(ShootAnim());
            scoreText.text = score.ToString("f0");
            // animator refers to whatever ShootAnim last assigned, so after a hit this targets
            // that enemy's Animator.
            animator.SetInteger("Hurt", 1);
            if (highScore == 0)
            {
                highScore = score;
                PlayerPrefs.SetInt("highScore" + num, highScore);
            }
            else
            {
                if (highScore < score)
                {
                    highScore = score;
                    PlayerPrefs.SetInt("highScore" + num, highScore);
                }
            }

        }
        // Re-read every frame, so the displayed record always follows what PlayerPrefs holds.
        highScore = PlayerPrefs.GetInt("highScore" + num);
        highScoreText.text = highScore.ToString("f0");

        if (Input.GetMouseButtonUp(0))
        {
            down = false;
        }

        if (down)
        {
            pos.x = pos.x + 4.20f;
            if (transform.position.y > .70f)
            {
                pos.y = pos.y + yThreshold;
            }
            // Example: cursor y 400 on a 1000-pixel-high screen gives (400+100)/1000 = 0.5, inside
            // the 0 to 0.70 clamp.
            var ypos = Mathf.Clamp((Input.mousePosition.y + 100) / Screen.height, 0, .70f);
            transform.position = new Vector3(Input.mousePosition.x / Screen.width + .08f, ypos, 10);
        }
    }

    public virtual IEnumerator ShootAnim()
    {
        // True here because this first step runs in the same frame as the click in Update.
        if (Input.GetMouseButtonDown(0))
        {
            Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            Collider2D hitCollider = Physics2D.OverlapPoint(mousePosition);
            if (hitCollider != null)
            {
                if (hitCollider.transform.tag == "Enemy")
                {
                    animator = hitCollider.gameObject.GetComponent<Animator>();
                    animator.SetInteger("Hurt", 1);
                    shots += 1;
                    score += 100;
                    killsText.text = shots.ToString("f0");
                }
            }
        }

        bullets -= 1;
        counter += 1;
        shotsText.text = counter.ToString("f0");
        // Integer percentage. counter was just incremented, so it is at least 1. Example: 3 hits
        // in 4 shots gives 300/4 = 75.
        accuracy = shots * 100 / counter;
        accuracyText.text = accuracy.ToString("f0") + "%";
        playerGun.texture = shootGun;

        GetComponent<AudioSource>().PlayOneShot(shootSound);
        // Keeps the shooting texture visible for 0.02 seconds before the idle gun returns.
        yield return new WaitForSeconds(.020F);
        playerGun.texture = gun;

        if (bullets == 0)
        {
            StartCoroutine(ReloadAnim());
        }
        bulletText.text = bullets.ToString("f0");

    }
    public virtual IEnumerator ReloadAnim()
    {
        // Negative, so Update's bullets > 0 check blocks firing for the whole reload.
        bullets = -1;
        GetComponent<AudioSource>().PlayOneShot(reloadSound);
        // Shows each reload frame for 0.03 seconds in array order, then refills the magazine to
        // 15.
        for (int i = 0; i < reload.Length; i++)
        {
            playerGun.texture = reload[i];
            yield return new WaitForSeconds(.030F);
        }
        playerGun.texture = gun;
        bullets = 15;
    }

    public virtual void OnMouseDown()
    {
    }


}
