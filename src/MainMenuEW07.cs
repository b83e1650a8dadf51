/*
 * Drives the main menu buttons: each handler plays the button sound through the object's
 * AudioSource and then loads a scene, opens a link or toggles the exit dialog. Exit hides the menu
 * buttons and raises an exit ad warning, and ButtonNo brings them back and reloads the banner ad.
 */
using UnityEngine;
using UnityEngine.UI;
using KetosGames.SceneTransition;
using Assets.Scripts;


public class MainMenuEW07 : MonoBehaviour
{
    private AndroidJavaClass exitClass;
    private AndroidJavaObject exitClassObject;
    public GameObject dialogexit,play, ContinueBtn,feedback, exitbt,playerobj1;
    
    public static bool mainmenufirst = true;
    public static bool adsalternative = true;

    public static bool ads;
    public AudioClip buttonSound;
    bool Exitadd;
    public Text gamename;
    void Awake(){

        
        // Resets the time scale so the menu runs at normal speed even if an earlier scene left the
        // game paused.
        Time.timeScale = 1;   
    }
    public void Play(){
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
       
        // Delays the scene change by half a second, which gives the click sound time to play.
        Invoke("loader", 0.5f);
    }

    public void Continue()
    {

        GetComponent<AudioSource>().PlayOneShot(buttonSound);
        // Loads the scene at the next build index after this one.
        Application.LoadLevel(Application.loadedLevel + 1);
    }
    public void FeedBack()
    {
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
        AGameUtils.rateUsLink();
    }
    public void Exit(){
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
        dialogexit.SetActive(true);
        play.SetActive(false);
      
        feedback.SetActive(false);
        exitbt.SetActive(false);

        AdLoadWarning.Instance.CallAdWarning(AdsMainManagerController.AdType.EXIT);
    }

    public void ButtonYes()
	{
      
		// Quit comes before the sound call; in the editor Quit does nothing, so the sound still
		// plays there.
		Application.Quit ();
		GetComponent<AudioSource>().PlayOneShot(buttonSound);

	}
    public void moreapps()
    {
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
        AGameUtils.moreAppsLink();
    }
	public void ButtonNo()
	{
        dialogexit.SetActive(false);
        play.SetActive(true);
        
        feedback.SetActive(true);
        exitbt.SetActive(true);
        AdsMainManagerController.instance.Load_Banner_Ad();
        
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
        AdCallingHelper.AdCallingHelper_ins.HideBigBanner();
    }
    void loader()
    {
    
        SceneLoader.LoadScene("Gun Selection");
      
    }

    void Start()
    {

        Exitadd = false;

    }
}
