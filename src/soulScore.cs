using UnityEngine;
using UnityEngine.UI;

public class soulScore : MonoBehaviour {
    public Text text;
    healthAndDamage player;
    public int souls = 0;

    // Use this for initialization
    void Start () {
        text = GetComponent<Text>();
        player = FindObjectOfType<healthAndDamage>();
	}
	
	// Update is called once per frame
	void Update () {
        // Mirrors the player's Souls each frame; this field is overwritten, not tallied.
        souls = player.Souls;
        text.text = "Souls Score: " + souls;
	}
}
