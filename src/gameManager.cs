/*
 * Loads scenes by name. gameOver plays sound 4, then a coroutine waits one second before loading
 * gameOverScene. newLevel loads nextLevel at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour {
	public Camera kamera;
    public int kurrentRoom;
	public int maxRooms;
	public string gameOverScene;
    public string nextLevel;
    audiomanager audiomanager;

    // Use this for initialization
    void Start () {
		kamera = FindObjectOfType<Camera> ();
        audiomanager = FindObjectOfType<audiomanager>();
    }

    // Update is called once per frame
    void Update () {
       
    }

	public void gameOver() {
		// The coroutine is started by its string name, so renaming Over would break this call.
		StartCoroutine("Over");
	}

	public IEnumerator Over() {
        audiomanager.playSound(4);
        yield return new WaitForSeconds(1);
		Application.LoadLevel(gameOverScene);
	}

    public void newLevel()
    {
        
        Application.LoadLevel(nextLevel);
    }
}
