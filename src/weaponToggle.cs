using UnityEngine;
using UnityEngine.UI;

public class weaponToggle : MonoBehaviour {

	// Use this for initialization
	void Start () {
        player = FindObjectOfType<Shooter>();
    }

    public Sprite[] image;
    Shooter player;
    public int Currentweapon;
    // Update is called once per frame
    void Update () {
		Currentweapon = player.weaponActivated;
		// weaponActivated is 1 to 3, so image needs three sprites in weapon order.
		transform.GetComponent<Image>().sprite= image[Currentweapon-1];
	}

}
