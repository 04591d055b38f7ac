/*
 * Draws a fixed-pixel "Rocket" button and a rocket counter, and fires through the same
 * nextFireTime catch-up loop and shared rocket count as the touch turret. Each shot spawns a
 * Rigidbody bullet pushed by a force, plus a muzzle particle.
 */
using UnityEngine;

[System.Serializable]
public class TurretScript : MonoBehaviour
{
	public  Rigidbody bullet ;
	public AudioClip bulletSound ;
	public Quaternion cannonBulletRotation ;

	public  Transform tankCannonParticle; 
	private float nextFireTime;
	
	public  int fireRate = 2 ;
	
	public GUIStyle rocketFont ;

	 
	
	public virtual void OnGUI () {
		// Pixel offsets that do not scale with the screen: at 1920x1080 the 60-pixel button sits
		// at x 1740, y 780.
		if(GUI.Button(new Rect(Screen.width-180 ,Screen.height/2+240 ,60,60), "Rocket"))
		{
			if(Time.time-fireRate > nextFireTime)
				nextFireTime = Time.time-Time.deltaTime;
			while(nextFireTime < Time.time)
			{
				FireRocket();
				audio.clip = bulletSound ;
				// Plays on every loop pass without checking the "SoundOn" preference.
				audio.Play ();
				nextFireTime += fireRate;
			}	
		}
		
		GUI.Label (new Rect (Screen.width- 300 ,Screen.height/11 ,200 , 100),( "Rocket :" +GameControllerScript.cannonRocket ),rocketFont);
	}
	
	
	
	public virtual void FireRocket(){//fire Method for fire rockets
		if(GameControllerScript.cannonRocket != 0)
		{
			GameControllerScript.cannonRocket--;
			Rigidbody rocketInstantiate  = null;
			// Spawned at the object named "TurrePosition" with the inspector-set rotation, pushed
			// along -transform.right with a force of 15000, and destroyed after half a second.
			rocketInstantiate = (Rigidbody)Instantiate(bullet,GameObject.Find("TurrePosition").transform.position  , cannonBulletRotation);
			rocketInstantiate.rigidbody.AddForce(transform.right * -15000); 
			Destroy(rocketInstantiate.gameObject , 0.5f);
//			Calculating Turret Position wheare the smoke Particle should emit
			Vector3 turretParticlePostion = GameObject.Find("TurretParticlePos").transform.position ;
			
			Quaternion turretParticleRotation  = GameObject.Find("TurretParticlePos").transform.rotation ;
//			Instatitaing Particle
			Transform particle =(Transform) Instantiate(tankCannonParticle,turretParticlePostion ,turretParticleRotation);
//			particle on Object should be Destroyed after life of particle
			Destroy(particle.gameObject,0.2f);
		}
	}

	public virtual void Main()
	{
		
	}

}
