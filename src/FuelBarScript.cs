/*
 * Draws the fuel gauge as a foreground fill texture over a background frame. It is hidden while
 * paused, after player death, at game over, or while the drone is active, and its layout is fixed
 * once in Start from the screen width.
 */
using UnityEngine;

public class FuelBarScript : MonoBehaviour {
	public Texture2D clockBG;
	public Texture2D clockFG;
	public float clockFGMaxWidth;
	public float currentHealth;
	private object startTime;
	public FirstPersonControl scriptObject;
	private int btnFuelX;
	private int btnFuelY;
	private int btnFuelWidth;
	private int btnFuelHeight;
	
	public FuelBarScript() {
	}
	
	public virtual void Start() {
		this.startTime = 10f;
		this.clockFGMaxWidth = this.clockFG.width;
		this.currentHealth = 100;
		// The bar is a third of the screen wide; at 1200 px wide this gives width 400, height 50,
		// x 75 and y 25.
		this.btnFuelWidth = Screen.width/3;
		this.btnFuelHeight = this.btnFuelWidth/8;
		this.btnFuelX = (int) (this.btnFuelHeight*1.5f);
		this.btnFuelY = this.btnFuelHeight/2;
	}
	
	public virtual void OnGUI() {
		if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed ||
		    GameControllerScript.gameOver)
			return;
		float fillWidth;
		if (!FirstPersonControl.isFuelStart)
			fillWidth = this.currentHealth/100*this.btnFuelWidth/1.23f;
		else
		{
			// While fuel use is on, the fill follows the static FirstPersonControl.maxFuel read as
			// a percent: 50 gives half of width/1.23.
			this.currentHealth = FirstPersonControl.maxFuel;
			fillWidth = this.currentHealth/100*this.btnFuelWidth/1.23f;
		}
		
		if(!GunScript.isDroneActive)
		{
			GUI.DrawTexture(new Rect(this.btnFuelX+this.btnFuelX*2.05f, (this.btnFuelY*2.5f)+this.btnFuelY*2+this.btnFuelHeight,
			                         fillWidth, this.btnFuelHeight-this.btnFuelHeight*1.6f), 
			                this.clockFG);
			GUI.DrawTexture(new Rect(this.btnFuelX*2.37f, (this.btnFuelY*2.5f)+this.btnFuelHeight*1.22f, this.btnFuelWidth, this.btnFuelHeight), this.clockBG);
		}
	}
	
	public virtual void Main() {
	}
}
