/*
 * Counts down an invulnerability timer and tints the sprite while it runs. Once hitPoints falls to
 * zero or below, it calls gameOver on the scene's GameManager.
 */
using UnityEngine;

public class healthAndDamage : MonoBehaviour {

    public int hitPoints;
    public float invulnerability;
    public GameManager gameManager;
    private bool isGameOver;
    public int Souls; 

    // Use this for initialization
    void Start () {

        gameManager = FindObjectOfType<GameManager>();
       

	}
	
	// Update is called once per frame
	void Update () {


            if (invulnerability > 0) {

                invulnerability -= Time.deltaTime;
                GetComponent<SpriteRenderer>().color = Color.Lerp(new Color(1, 0, 0, 0), new Color(1, 1, 1, 1), Time.deltaTime * 25);

            } else {

                GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            }

        if(hitPoints <= 0 && !isGameOver) {

            // The flag keeps gameOver from running again on later frames while hitPoints stays at
            // or below zero.
            isGameOver = true;
            gameManager.gameOver();


        }

	}
}
