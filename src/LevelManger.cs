/*
 * Sets up a level scene from shared static state and saved preferences. On Awake, LevelManger
 * picks a level prefab and a player vehicle from the level index and the stored selection, spawns
 * them at the level's start point and hands the vehicle to the camera. Start fills the statement
 * text, and Update shows the current enemy count against the count first read.
 */
using KetosGames.SceneTransition;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds static game state that scripts share across scenes; the values last until the app ends or
/// code changes them.
/// </summary>
public static class GlobalScripts {
    public enum GameState {
        GameReady,
        GamePlaying
    };

    public static int mainmenu_checkbt=0;
    public static GameState gameState = GameState.GameReady;
    public static float damage_player;
    public static bool HeadShot = false;
    public static bool isreset = false;
    public static int DimndCount;
    public static bool currIndex;
    public static int countBottle;
    public static bool playerPassed;
    public static int Try;

    /// <summary>
    /// Only the last digit of this index picks a level, so the starting 4 loads Levels[4], and 14
    /// would load the same slot.
    /// </summary>
    public static int CurrLevelIndex = 4;
}


public class LevelManger : MonoBehaviour
{
    GameManager game;

	public Text textStatment;
	public Text texttarget;
	public GameObject selectedlevel;
	public GameObject selectedcar;
	public GameObject[] cars;
	public GameObject[] Levels;
	public GameObject[] startpos;



	/// <summary>
	/// Index into Levels and startpos, from 0 to 9 for a non-negative CurrLevelIndex; both arrays
	/// need at least remainder + 1 entries.
	/// </summary>
	public int remainder;

	public int totalenemies;

    public GameObject Rcc_Camera;
    GameObject cam;



	bool totalcheck;
    void Awake(){
        totalcheck = true;

        remainder = GlobalScripts.CurrLevelIndex % 10;
        selectedlevel = Instantiate(Levels[remainder]);


      
        // A stored selection from 0 to 4 spawns the matching cars entry at the level's start
        // point; any other value spawns no car, so selectedcar keeps its inspector value.
        if (PlayerPrefs.GetInt("SelectedHorse") == 0)
        {

            selectedcar = Instantiate(cars[0], startpos[remainder].transform.position, startpos[remainder].transform.rotation);
        }
        else if (PlayerPrefs.GetInt("SelectedHorse") == 1)
        {
            selectedcar = Instantiate(cars[1], startpos[remainder].transform.position, startpos[remainder].transform.rotation);
        }
        else if (PlayerPrefs.GetInt("SelectedHorse") == 2)
        {
            selectedcar = Instantiate(cars[2], startpos[remainder].transform.position, startpos[remainder].transform.rotation);
        }
        else if (PlayerPrefs.GetInt("SelectedHorse") == 3)
        {
            selectedcar = Instantiate(cars[3], startpos[remainder].transform.position, startpos[remainder].transform.rotation);
        }
        else if (PlayerPrefs.GetInt("SelectedHorse") == 4)
        {
            selectedcar = Instantiate(cars[4], startpos[remainder].transform.position, startpos[remainder].transform.rotation);
        }
        // Runs after the spawn, so the camera is given the new vehicle instance.
        Rcc_Camera.GetComponent<RCC_Camera>().SetPlayerCar(selectedcar);


    }
    void Start ()
    {


        if (PlayerPrefs.GetInt("Enviroment") == 1)
        {
           
        }
        else if (PlayerPrefs.GetInt("Enviroment") == 2)
        {
          
        }

        Debug.Log ("Level is " +remainder);


        // Every branch sets the same statement text, so all levels show one message.
        if (remainder == 0) {
			textStatment.text = "Container Park:If You Safe Parking Then no loss \n\n Note: please Don't crash the Truck!";
		}
		else if (remainder == 1) {
			textStatment.text = "Container Park:If You Safe Parking Then no loss \n\n Note: please Don't crash the Truck!";
		}
		else if (remainder == 2) {
			textStatment.text = "Container Park:If You Safe Parking Then no loss \n\n Note: please Don't crash the Truck!";
		}
		else if (remainder == 3) {
			textStatment.text = "Container Park:If You Safe Parking Then no loss \n\n Note: please Don't crash the Truck!";
		}
		else if (remainder == 4) {
			textStatment.text = "Container Park:If You Safe Parking Then no loss \n\n Note: please Don't crash the Truck!";
		}
        else if (remainder == 5)
        {
            textStatment.text = "Container Park:If You Safe Parking Then no loss \n\n Note: please Don't crash the Truck!";
        }
        else if (remainder == 6)
        {
            textStatment.text = "Container Park:If You Safe Parking Then no loss \n\n Note: please Don't crash the Truck!";
        }
        else if (remainder == 7)
        {
            textStatment.text = "Container Park:If You Safe Parking Then no loss \n\n Note: please Don't crash the Truck!";
        }
        else if (remainder == 8)
        {
            textStatment.text = "Container Park:If You Safe Parking Then no loss \n\n Note: please Don't crash the Truck!";
        }
        else if (remainder == 9)
        {
            textStatment.text = "Container Park:If You Safe Parking Then no loss \n\n Note: please Don't crash the Truck!";
        }
        else if (remainder == 10)
        {
            textStatment.text = "Container Park:If You Safe Parking Then no loss \n\n Note: please Don't crash the Truck!";
        }
	}
	

	void Update ()
	{

		// Reads the enemy count once, on the first frame, and fixes it as the total.
		if(totalcheck){
			totalenemies=ObjectiveHandler.instance.Enemies;
			totalcheck=false;
		}
		// Shows the current count over the first-frame count, for example 3 / 5 when the handler
		// now reports 3 and reported 5 on the first frame.
		texttarget.text=ObjectiveHandler.instance.Enemies.ToString()+" / "+totalenemies.ToString();
        
  

    }

}
