using UnityEngine;
using System.Collections;

/// <summary>
/// Moves the car with physics every fixed step. A held key or touch turns the car and pushes it
/// sideways, releasing straightens it, and a wall hit ends the run.
/// </summary>
public class CarsControl : MonoBehaviour {

	//Control
	public float speedForce;
	public float rotateTorque;
	public float StrongerForce;
	public float timeCount;

	//isGame over?
	bool isGameover;
	// In time trial mode
	public TimeManager timeManager;
	// cars fly range
	public Transform from;
	public Transform to;
	public ParticleSystem carmarkLeft;
	public ParticleSystem carmarkRight;
	//carsParticle
	public ParticleSystem smoke;
	//CarsCrashe
	public ParticleSystem CrashSmoke;
	private int brakeAudiocheck = 0;
	private bool isTimeMode;

	// Use this for initialization
	void Start () {
		isGameover = false;
		isTimeMode = GameObject.Find("GameController").GetComponent<GameControl>().IsTimeMode;
	}

	//car control
	void FixedUpdate(){
		Rigidbody2D rb2d = GetComponent<Rigidbody2D> ();
		// GameStart
		if (!isGameover && GameControl.isGamestart) {
			// Car need to move when is our normal mode 
			// or when the timer is started in survival mode
			if (!SurvivalTimer.isLock || !isTimeMode) {
				// In time mode the forward push stops once the survival timer locks. In other
				// modes it runs every physics step.
				rb2d.AddForce(transform.right * speedForce);
			}
			// Screen touch Event or Click Event
			if (Input.anyKey) {
				// Disable car rotation special when timer mode started
				if (SurvivalTimer.isLock && isTimeMode) {
					// Returning here skips timeCount, so holding input while locked never earns a
					// perfect drift.
					return;
				}
				// timeCount of 0.7 second + Screen touch release = Perfect Drift point + 1
				timeCount += Time.deltaTime;
				rb2d.freezeRotation = false;
				rb2d.AddTorque (rotateTorque * Time.fixedDeltaTime);
				rb2d.AddForce (transform.up * StrongerForce);
				brakeAudiocheck += 1;
				//Play brake Audio
				if(brakeAudiocheck == 2){
					GameObject.Find ("AudioController").GetComponent<AudioControl> ().playBrake ();
				}
				// A new coroutine starts on every held step, and each one switches the marks and
				// smoke on 0.5 s after its own start.
				StartCoroutine (carMarkplay ());
			} 
			// Screen Release Event or Release Click Event
			else {
				// This branch runs on every step without input, so the stops below repeat each
				// step.
				rb2d.freezeRotation = true;
				//Stop carMark and smokePs
				carmarkLeft.Stop ();
				carmarkRight.Stop ();
				smoke.enableEmission = false;
				//Stop Audio brake
				GameObject.Find ("AudioController").GetComponent<AudioControl> ().stopBrake ();
				//Initialize brake audio condition
				brakeAudiocheck = 0;
				//Perfect drift UI refreshUI
				if (timeCount >= 0.7) {
					Debug.LogWarning ("PerfectDrift");
					GameObject.Find("GameController").GetComponent<GameControl>().PerfectDrift ();
				}
				// Clearing here means one long hold scores at most one perfect drift.
				timeCount = 0;
			}
		}
	}

	// With Wall Event the car crash
	public void OnCollisionEnter2D(Collision2D other){
		// Cars won't crash when timer mode started
		if (SurvivalTimer.isLock && isTimeMode) {
			// While the survival timer is locked in time mode, wall hits are ignored and driving
			// goes on.
			return;
		}
		//	Control Normal Walls' Collider
		if (other.gameObject.tag == "NormalWall") {
			// Setting this flag stops all driving in FixedUpdate for the rest of the run.
			isGameover = true;
			// Stop normal smoke particle
			smoke.Stop ();
			CrashSmoke.Play ();
			// Stop Audio brake
			GameObject.Find ("AudioController").GetComponent<AudioControl>().stopBrake ();
			GameObject.Find ("AudioController").GetComponent<AudioControl>().playCrash ();
			//Game over
			GameObject.Find ("GameController").GetComponent<GameControl>().Gameover ();
			//Disable the right and left existent wall's collider
			GameObject.Find ("Runway").GetComponent<EdgeCollider2D> ().enabled = false;
			GameObject.Find ("Runway").GetComponent<CapsuleCollider2D> ().enabled = false;
			// refreshCrashNumberUI
			if (gameObject.GetComponent<Rigidbody2D>().velocity.magnitude >= 5.5) {
				GameObject.Find ("GameController").GetComponent<PlayerPrefsControl> ().AddCrashNumber ();
				GameObject.Find ("GameController").GetComponent<GameControl>().RefreshCrashNumberUI();
			}
		} 
		//	Control Challengewalls' Collider
		else if (other.gameObject.tag == "ChallengeWall") {
			isGameover = true;
			// Stop normal smoke particle
			smoke.Stop ();
			CrashSmoke.Play ();
			// Stop Audio brake
			GameObject.Find ("AudioController").GetComponent<AudioControl>().stopBrake ();
			GameObject.Find ("AudioController").GetComponent<AudioControl>().playCrash ();
			//ChallengeMode
			GameObject.Find ("GameController").GetComponent<GameControl>().ChallengeGameover ();
			//Disable the right and left existent wall's collider
			GameObject.Find ("Runway").GetComponent<EdgeCollider2D> ().enabled = false;
			GameObject.Find ("Runway").GetComponent<CapsuleCollider2D> ().enabled = false;
		}
		//	Control TimerWall'd Collider
		else if (other.gameObject.tag == "TimeWall") {
			isGameover = true;
			// Stop normal smoke particle
			smoke.Stop ();
			CrashSmoke.Play ();
			// Stop Audio brake
			GameObject.Find ("AudioController").GetComponent<AudioControl>().stopBrake ();
			GameObject.Find ("AudioController").GetComponent<AudioControl>().playCrash ();
			//TimeMode
			GameObject.Find ("GameController").GetComponent<GameControl>().TimeGameover ();
			//Disable the right and left existent wall's collider
			GameObject.Find ("Runway").GetComponent<EdgeCollider2D> ().enabled = false;
			GameObject.Find ("Runway").GetComponent<CapsuleCollider2D> ().enabled = false;
		}
	}
	// With Collider2d Event the car received
	public void OnTriggerEnter2D(Collider2D other){
		//	Control checkP'scollider2D, Timer mode disable normal check point event
		if (other.gameObject == GameObject.Find ("checkPoint")) {
			if (!isTimeMode) {
				//Respawn Coins
				GameObject.Find ("GameController").GetComponent<GameControl>().RespawnCoin ();
				//MedalCount
				GameControl.circleCount += 1;
				// This is always true unless the count was below zero before the increment.
				if (GameControl.circleCount > 0) {
					GameObject.Find ("AudioController").GetComponent<AudioControl>().playGetscore ();
					//AddScorePoint
					GameControl.playerScore += 10; // And Refresh ScoreUI with GameControl script 
				}
				Debug.Log ("checkPoint");
			} else if (GameControl.isGamestart) {
				SurvivalTimer.isLock = true;
				GameObject.Find ("GameController").GetComponent<GameControl> ().TimeFinish ();
			}
			// Play timer slowmotion effect in both mode
			timeManager.DoSlowmotion ();
		}
		//	Control coin'scollider2D
		if (other.gameObject.tag == "Coin") {
			// The coin is deactivated before counting so it cannot trigger again.
			other.gameObject.SetActive (false);
			GameObject.Find ("AudioController").GetComponent<AudioControl>().playGetCoin ();
			GameControl.Coin += 1;
			GameControl.coinCount += 1;
			if (!GameObject.Find ("GameController").GetComponent<GameControl> ().IsTimeMode) {
				GameControl.playerScore += 15;
			}
		}

	}
	IEnumerator carMarkplay (){
		yield return new WaitForSeconds (0.5f);
		carmarkLeft.Play();
		carmarkRight.Play ();
		smoke.enableEmission = true;

	}

}
