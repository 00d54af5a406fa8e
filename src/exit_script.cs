/*
 * Runs the main menu's exit dialog. Holding Escape shows the exit panel and disables the
 * PlayButton, rateUs and MoreGames buttons, and exit_btns carries out the dialog's choices.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class exit_script : MonoBehaviour
{

    public GameObject exit;
	
	void Start ()
    {
	
	}
    void Update()
    {

        // GetKey is true on every frame the key is held, so the panel and the three lookups repeat
        // until release; GameObject.Find only finds active objects.
        if (Input.GetKey(KeyCode.Escape))
        {
            exit.SetActive(true);
            UnityEngine.GameObject.Find("PlayButton").GetComponent<UnityEngine.UI.Button>().enabled = false;
            UnityEngine.GameObject.Find("rateUs").GetComponent<UnityEngine.UI.Button>().enabled = false;
            UnityEngine.GameObject.Find("MoreGames").GetComponent<UnityEngine.UI.Button>().enabled = false;
            
        }
		
	}
    public void exit_btns(int btn)
    {
        // 1 opens the store listing, 2 quits, 3 closes the dialog and re-enables the three
        // buttons, and 4 opens the developer page; other values do nothing.
        switch (btn)
        {
            case 1:
                Debug.Log("rate");
                Application.OpenURL("https://play.google.com/store/apps/details?id=" + "com.example.tailor");
                break;
            case 2:
                Debug.Log("no");
                // Application.Quit has no effect in the Editor.
                Application.Quit();
                break;
            case 3:
                Debug.Log("nthng");
                exit.SetActive(false);
                UnityEngine.GameObject.Find("PlayButton").GetComponent<UnityEngine.UI.Button>().enabled = true;
                UnityEngine.GameObject.Find("rateUs").GetComponent<UnityEngine.UI.Button>().enabled = true;
                UnityEngine.GameObject.Find("MoreGames").GetComponent<UnityEngine.UI.Button>().enabled = true;
                break;
            case 4:
                Debug.Log("more");
                Application.OpenURL("https://play.google.com/store/apps/developer?id=examplestudio");
                break;
        }
    }
}
