/*
 * Draws a splash image and loads the scene at build index 1 after five seconds; the activity
 * indicator starts as the splash starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SplashScreen : MonoBehaviour
{
	public Texture splashTexture ;

// Use this for initialization
	public virtual void Start ()
	{
		StartCoroutine(Load()); 
	}
	
	public virtual void OnGUI()
	{
			// On a 1920x1080 screen this places a 1280x540 image at x 320, y 320.
			GUI.DrawTexture (new Rect(Screen.width/6,Screen.width/6,Screen.width/1.5f,Screen.height/2),splashTexture);
			// OnGUI can run several times per frame, so each call schedules another delayed call;
			// the earliest fires five seconds after the first draw.
			Invoke("LoadMenueScene" , 5 );
	}
	
	public virtual void LoadMenueScene()
	{
		Application.LoadLevel(1);
	}
	
	public virtual System.Collections.IEnumerator Load()
	{
      	
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(0);
	
	}
	
	public virtual void Main()
	{
		
	}
	
}
