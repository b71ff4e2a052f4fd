using UnityEngine;

public class door : MonoBehaviour {
    public GameManager gameManager;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D coll)
    {
        if(coll.gameObject.name == "player")
        {
            // The player entering loads the next level named in GameManager.
            gameManager.newLevel();
        }
    }
}
