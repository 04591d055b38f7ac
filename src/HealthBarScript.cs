/*
 * Draws the health gauge with the same fill-over-frame layout as the fuel bar, placed lower on
 * screen. It is hidden under the same pause, death, game-over and drone conditions.
 */
using UnityEngine;

public class HealthBarScript : MonoBehaviour {
	public Texture2D clockBG;
	public Texture2D clockFG;
	public float clockFGMaxWidth;
	public float currentHealth;
	private object startTime;
	private int btnHealthX;
	private int btnHealthY;
	private int btnHealthWidth;
	private int btnHealthHeight;
	
	public HealthBarScript() {
	}
	
	public virtual void Start() {
		this.startTime = 10f;
		this.clockFGMaxWidth = this.clockFG.width;
		this.currentHealth = 100;
		this.btnHealthWidth = Screen.width/3;
		this.btnHealthHeight = this.btnHealthWidth/8;
		this.btnHealthX = (int) (this.btnHealthHeight*1.5f);
		this.btnHealthY = this.btnHealthHeight/2;
	}
	
	public virtual void OnGUI() {
		if (GameControllerScript.isPause || EnemyBulletCollision.isPlayerDestroyed ||
		    GameControllerScript.gameOver)
			return;
		float fillWidth;
		if (!GameControllerScript.isHealthFall)
			fillWidth = this.currentHealth/100*this.btnHealthWidth/1.23f;
		else
		{
			// Once isHealthFall is set, the fill tracks the shared GameControllerScript.maxHealth
			// as a percent; for example, 40 with a 400 px bar gives 160/1.23, about 130 px.
			this.currentHealth = GameControllerScript.maxHealth;
			fillWidth = this.currentHealth/100*this.btnHealthWidth/1.23f;
		}

		if(!GunScript.isDroneActive)
		{
			// The vertical position is eight half-heights down, so at 1200 px wide the frame sits
			// at y 200 and the fill at y 240.
			GUI.DrawTexture(new Rect(this.btnHealthX+this.btnHealthX*2, this.btnHealthY*8+this.btnHealthY*1.6f,
			                         fillWidth, this.btnHealthHeight-this.btnHealthHeight*1.6f), 
			                this.clockFG);
			GUI.DrawTexture(new Rect(this.btnHealthX*2.37f, this.btnHealthY*8, this.btnHealthWidth, this.btnHealthHeight), this.clockBG);
		}
	}
	
	public virtual void Main() {
	}
}
