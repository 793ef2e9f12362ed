/*
 * Drives the main menu. Start hides the exit and rate popups and sets Time.timeScale to 1. The
 * handlers turn the four menu Buttons' enabled flag off while a popup or the settings choice is
 * open, and back on when it closes. Each steering choice stores its own string under optSteering
 * in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class mainmenu : MonoBehaviour 
{
	public Canvas exitwind;
	public Canvas ratewind;
	public Button playbtn;
	public Button morebtn;
	public Button ratebtn;	
	public Button exitbtn;			
	void Start()		
	{	
		exitwind = exitwind.GetComponent<Canvas>();
		ratewind = ratewind.GetComponent<Canvas>();
		// Sets normal game speed, so the menu runs even if a scene left timeScale at 0.
		Time.timeScale = 1;  		
		playbtn = playbtn.GetComponent<Button>();	
		morebtn = morebtn.GetComponent<Button>();	
		ratebtn = ratebtn.GetComponent<Button>();	
		exitbtn = exitbtn.GetComponent<Button>();	
		exitwind.enabled = false;	
		ratewind.enabled = false;
	}
	public void triggerAudio(){}

	public void play()	
	{
		Application.LoadLevel ("InAppPurchase");
	}
	public void ratewind1()
	{		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");		
		ratewind.enabled=true;		
		exitwind.enabled=false;		
		// A disabled Button component ignores clicks, so the menu stays locked until Nopressed or
		// a steering option turns the buttons back on.
		playbtn.enabled = false;		
		exitbtn.enabled = false;		
		ratebtn.enabled = false;		
		morebtn.enabled = false;	
	}
	public void rateUrl()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
	}
	public void settings()
	{	
		// Locks the menu; optTilt, optTouch or optSteer unlock it after saving a choice.
		playbtn.enabled = false;		
		exitbtn.enabled = false;		
		ratebtn.enabled = false;		
		morebtn.enabled = false;	
	}
	
	public void moregames()	
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void exit()
	{		
		// Opens the rate window; later swaps it for the exit window, whose handlers quit the app
		// or close the window.
		ratewind.enabled = true;	
	}
	public void yespressed()
	{		
		Application.Quit();			
	}
	public void fbLink()
	{				
		Application.OpenURL("https://www.facebook.com/examplestudio");
	}
	public void Nopressed()	
	{		
		exitwind.enabled = false;		
		playbtn.enabled = true;		
		exitbtn.enabled = true;		
		ratebtn.enabled = true;		
		morebtn.enabled = true;
		}
	public void back()	
	{		
		SceneManager.LoadScene("mainMenu");	
	}
	public void later()		
	{		
		ratewind.enabled = false;		
		exitwind.enabled = true;	
	}
	void Update()	
	{		
		// Fires on the frame Escape is released.
		if (Input.GetKeyUp(KeyCode.Escape))		
		{			
			// Escape takes the same path as the exit button.
			exit();		
		}	
	}
	public void optTilt()
	{
		// All three options write the same key with different strings and then unlock the menu.
		PlayerPrefs.SetString ("optSteering","Tilt");
		playbtn.enabled = true;		
		exitbtn.enabled = true;		
		ratebtn.enabled = true;		
		morebtn.enabled = true;
	}
	public void optTouch()
	{
		PlayerPrefs.SetString ("optSteering", "Touch");
		playbtn.enabled = true;		
		exitbtn.enabled = true;		
		ratebtn.enabled = true;		
		morebtn.enabled = true;
	}
	public void optSteer()
	{
		PlayerPrefs.SetString ("optSteering", "Steer");
		playbtn.enabled = true;		
		exitbtn.enabled = true;		
		ratebtn.enabled = true;		
		morebtn.enabled = true;
	}
}
