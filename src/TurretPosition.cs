/*
 * Gives the player an on-screen fire button that launches rockets from this object's position,
 * limited by a fire rate and by the shared GameControllerScript.cannonRocket count. Start loads
 * the button texture and caches screen-relative rectangles. OnGUI does nothing while the game is
 * paused or over, or while the player is destroyed. Otherwise it tests touches against the fire
 * rectangle, or Left Control in the Windows editor. Firing goes through a catch-up loop on
 * nextFireTime. Each FireRocket spends one rocket, spawns the bullet and adds a short-lived
 * particle at the object named "TurretParticlePos".
 */
using UnityEngine;

[System.Serializable]
public class TurretPosition : MonoBehaviour
{
	public AudioClip Shot ;
	private float nextFireTime;
	
	public int timer= 50;
	public int fireRate = 2 ;
	
	public GUIStyle rocketFont ;
	public Transform bullet ;
	public Transform tankCannonParticle; 
	public int bulletspeed;
	public GUISkin guiSkin ;
	private Texture texFire ;
	private Rect rectFire ;
	private float SW;
	private float SH;
	private bool istexFire = true;
	private int btnpauseX ;
	private int btnpauseY ;
	private int btnpauseWidth ;
	private int btnpauseHeight ;
	private int btnFireSize ;
	private int btnPosition ;
// Use this for initialization
	public virtual void Start () {
	
		LoadMyResources();
		// The engine forbids Screen in a field initializer, so the size is read here.
		SW = Screen.width;
		SH = Screen.height;
		// Touch positions start at the bottom-left corner, so a top of 0.1·SH measured from the
		// bottom covers about the same area as the texture drawn at 0.7·SH from the top.
		rectFire = new Rect(SW - SH*0.237f ,SH-SH*0.9f,SH*0.216f,SH*0.216f);
		
		btnpauseWidth = Screen.width/12;
		btnpauseHeight = btnpauseWidth;
		btnpauseX = Screen.width - btnpauseWidth - btnpauseWidth/2;
		btnpauseY = Screen.height / 2 -( btnpauseHeight/2) ;
		
		
		btnFireSize =(int)( Screen.height*.18f );
		btnPosition = Screen.width - btnFireSize;
		
		
	}
	 
	
	public virtual void OnGUI () {
		// The counter font scales with the screen height: 1080 gives size 24.
		guiSkin.customStyles[1].fontSize=Screen.height/45;
		
		if(GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver)
			return;
		
		if(Application.platform != RuntimePlatform.WindowsEditor)
		{
			for(int i=0;i<Input.touchCount;i++)
			{
				if( rectFire.Contains(Input.GetTouch(i).position)  && Input.touchCount >0) 
				{
					istexFire = false;
				 	if(!GameControllerScript.isPause)
					{
						
						// If the last scheduled shot is more than fireRate behind, the schedule
						// restarts just before now, so one shot fires. With fireRate 2 at time 10
						// and nextFireTime 0, it resets to about 9.98, fires once, and the next
						// shot waits until about 11.98.
						if(Time.time-fireRate > nextFireTime)
							nextFireTime = Time.time-Time.deltaTime;
						while(nextFireTime < Time.time)
						{
							FireRocket();
							audio.clip = Shot;
				
							// The shot sound plays only when the menu's "SoundOn" is "True" or not set.
							string soundOn = PlayerPrefs.GetString("SoundOn");
							if( soundOn == "True" || soundOn == string.Empty )
								audio.Play();
				
							nextFireTime += fireRate;
						}	
					}
				}
				else
					istexFire = true;
				}
		}
		else
		{
			if(Input.GetKey(KeyCode.LeftControl))
				ClickRocketButton();
		}

		if(Application.platform != RuntimePlatform.WindowsEditor)
		{
			// A press draws a larger square shifted 5 pixels up and left. The flag is reset at
			// once, so the button returns to normal unless it is pressed again in the next pass.
			if(!istexFire)
			{
				istexFire = true;
				GUI.DrawTexture(new Rect( SW - SH*0.237f-5 ,
					                         SH*0.7f-5 ,
					                         SH*0.236f , 			
					                         SH*0.236f), texFire);
			}
			else
			{
				GUI.DrawTexture(new Rect( SW - SH*0.237f,
					                         SH*0.7f ,
					                         SH*0.216f , 			
					                         SH*0.216f), texFire);
			}
		}
		// Shows the remaining rocket count near the bottom-right corner.
		GUI.Label (new Rect (SW- SH*.1f ,SH*0.85f,SH*0.1f , SH*0.1f),string.Empty+GameControllerScript.cannonRocket,guiSkin.customStyles[1]);
	}

	
	/// <summary>
	/// The same fire-rate loop as the touch path, used when Left Control is held in the Windows
	/// editor.
	/// </summary>
	public virtual void ClickRocketButton () 
	{	
		
		istexFire = false;
		if(!GameControllerScript.isPause)
		{
			if(Time.time-fireRate > nextFireTime)
				nextFireTime = Time.time-Time.deltaTime;
			while(nextFireTime < Time.time)
			{
				FireRocket();
				audio.clip = Shot;
				string soundOn = PlayerPrefs.GetString("SoundOn");
				if( soundOn == "True" || soundOn == string.Empty )
					audio.Play();
				nextFireTime += fireRate;
			}
		}
		else
			istexFire = true;
	}
	
	
	
	public virtual void FireRocket(){//fire Method for fire rockets
	

		// At zero rockets nothing spawns, but callers still play the sound and advance
		// nextFireTime.
		if(GameControllerScript.cannonRocket != 0)
		{
			GameControllerScript.cannonRocket--;
			Transform rocketInstantiate  = null;
			
			rocketInstantiate = (Transform)Instantiate(bullet,transform.position  ,transform.rotation);
			// GameObject.Find returns null when no object has this name, so the scene must contain
			// "TurretParticlePos" before a shot.
			Vector3 turretParticlePostion = GameObject.Find("TurretParticlePos").transform.position ;
			
			Quaternion turretParticleRotation  = GameObject.Find("TurretParticlePos").transform.rotation ;

			Transform particle =(Transform) Instantiate(tankCannonParticle,turretParticlePostion ,turretParticleRotation);
			Destroy(particle.gameObject,0.2f);
		}
	}
	
	public virtual void LoadMyResources()
	{
		// Loads the fire-button texture from Resources by name.
		texFire = (Texture)Resources.Load("fire 1" ,typeof(Texture));
	}

	public virtual void Main()
	{
		
	}

}
