/*
 * Draws the player's health bar in the top-left corner: a background frame plus a foreground strip
 * whose width scales with currentHealth out of 100. It draws nothing on pause, death, game over or
 * either wave-clear flag, or while GunScript.isDroneActive is set. When
 * GameControllerScript.isHealthFall is set, currentHealth is copied from maxHealth on every pass.
 */
using UnityEngine;

[System.Serializable]
public class HealthBarScript : MonoBehaviour
{
	public Texture2D clockBG;
	public Texture2D clockFG;
	public float clockFGMaxWidth;	//the width of the health bar	
	public float currentHealth;	
	float startTime;	
	private int btnHealthX;
	private int btnHealthY;
	private int btnHealthWidth;
	private int btnHealthHeight;

	void Start ()
	{	// Initializes everything	
		startTime = 10f;
		clockFGMaxWidth = clockFG.width;	
		currentHealth = 100;
		
		btnHealthWidth = Screen.width / 3;
		btnHealthHeight = btnHealthWidth / 8;
		btnHealthX = btnHealthHeight / 2;
		btnHealthY = btnHealthX;
	}

	// ================================================================
	void OnGUI ()
	{	if (GameControllerScript.isPause ||EnemyBulletCollision.isPlayerDestroyed || GameControllerScript.gameOver ||EnemyTankActivewaypointclear.isNextBox||EnemyTankActivewaypointclear.LastWaveClear)
			return;	
		float healthBarWidth;
		// On a 1200 px wide screen the bar area is 400 px, so health 50 gives 50 / 100 * 400 /
		// 1.23 ≈ 162.6 px of strip. The strip is drawn before the frame, so the frame is painted
		// over it.
		if (!GameControllerScript.isHealthFall)	
						healthBarWidth = currentHealth / 100 * btnHealthWidth / 1.23f;
				else {
						currentHealth = GameControllerScript.maxHealth;
						healthBarWidth = currentHealth / 100 * btnHealthWidth / 1.23f;							
				}

		if (!GunScript.isDroneActive) {
						GUI.DrawTexture (new Rect (btnHealthX + btnHealthX * 2, btnHealthY + btnHealthY * 1.6f, healthBarWidth, btnHealthHeight - btnHealthHeight * 1.6f), clockFG);
						GUI.DrawTexture (new Rect (btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), clockBG);
				}
	}
	#region CustomCode

	public void Main ()
	{
	
	}

	#endregion
}
