using UnityEngine;
using UnityEngine.SceneManagement;

public class title : MonoBehaviour {

    public string nextLevel;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void Play() {

         // Loads the scene with build index 2; nextLevel is not read.
         Application.LoadLevel(2);

    }

    public void Quit() {
        
        Application.Quit();

    }
}
