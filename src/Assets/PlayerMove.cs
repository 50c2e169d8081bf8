/*
 * Moves the player toward the last clicked world point, lets it chop trees it is touching, and
 * feeds the collected wood into a fire. Trigger callbacks set the tree and chop flags that Update
 * and OnTriggerStay2D use to coordinate chopping. Any of these actions happen only while
 * AnimText.lose is false.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerMove : MonoBehaviour
{
    public Transform point;
    public float speed;
    public Vector3 newPos;
    public Animator Animator;
    
    public bool tree;
    public GameObject main;
    public Text mainText;
    public Text treeText;
    public int score;
    public bool chop;
    
    void Start()
    {
        Animator = gameObject.GetComponent<Animator>();
        newPos = transform.position;
        // An empty string means the key was never stored, so the one-time chopping hint is armed
        // with "yes".
        if (PlayerPrefs.GetString("tree") == "")
        {
            PlayerPrefs.SetString("tree", "yes");
        }

        // The starting count is the inspector value plus one.
        score += 1;
        treeText.text = score + "x";
    }

    void Update()
    {
        if (AnimText.lose == false)
        {
            // Runs every unpaused frame, so the player keeps walking toward point until it
            // arrives.
            transform.position = Vector2.MoveTowards(transform.position, point.position, speed * Time.deltaTime);

            if (Input.GetMouseButtonDown(0))
            {
                Vector3 newPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                point.position = newPosition;
            }

            // Pressing E only marks a chop request; the tree is actually removed by the next
            // OnTriggerStay2D call while still touching it.
            if (Input.GetKeyDown(KeyCode.E) && tree == true)
            {
                main.SetActive(false);
                chop = true;
            }
        }
    }

    void OnTriggerStay2D(Collider2D collision)
    {
        // Touching an enemy sets the shared flag, which freezes movement and fire decay.
        if (collision.gameObject.tag == "Enemy")
        {
            Debug.Log("Lose");
            AnimText.lose = true;
        }

        if (collision.gameObject.tag == "tree")
        {
            tree = true;
            
            if (chop)
            {
                chop = false;
                collision.gameObject.SetActive(false);
                main.SetActive(false);
                score += 1;
                treeText.text = score + "x";
            }

            // The hint appears only the first time, then "no" is stored in PlayerPrefs so later
            // trees and sessions skip it.
            if (PlayerPrefs.GetString("tree") == "yes")
            {
                main.SetActive(true);
                mainText.text = "Нажми на E,чтобы срубить дерево";
                PlayerPrefs.SetString("tree", "no");
            }
        }
        
        if (collision.gameObject.tag == "fire")
        {
            if (Input.GetKeyDown(KeyCode.Q))
            {
                // Feeding spends all wood: each unit adds 0.0005 to the fire's slider, then score
                // resets to zero.
                collision.GetComponent<fire>().slider.value += score * 0.0005f;

                if (collision.transform.localScale.x < 0.3120916f)
                {
                    // Adds the current scale back onto itself plus a small bonus, roughly doubling
                    // it: scale 0.1 with score 5 becomes 0.1 + 0.0005 + 0.1 = 0.2005.
                    collision.transform.localScale += Vector3.one * (score * 0.0001f) + collision.transform.localScale;

                    // Growth is capped so the fire never exceeds 0.3120916 on any axis.
                    if (collision.transform.localScale.x > 0.3120916f)
                    {
                        collision.transform.localScale = Vector3.one * (0.3120916f);
                    }
                }
                score = 0;
                treeText.text = score + "x";
            }
        }
    }
    
     void OnTriggerExit2D(Collider2D collision)
    {
        // Leaving the tree cancels any pending chop request.
        if (collision.gameObject.tag == "tree")
        {
            tree = false;
            chop = false;
        }
    }
    
}
