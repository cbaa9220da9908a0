/*
 * Runs the level clock and the chain from death to reset. It raises OnStartToRun in Start and adds
 * each frame's time to passedTime. While enabled, it listens for DeathTrigger's death event and
 * answers with OnResetCharacter one frame later through a coroutine.
 */
using System.Collections;
using UnityEngine;

public class GameManager : MonoBehaviour {

	public static event System.Action OnStartToRun;
	public static event System.Action OnResetCharacter;

	public static GameManager Instance;

	public int blueStoneCount;
	public float passedTime;

	void Awake () {
		Instance = this;
	}

	void OnEnable () {
		DeathTrigger.OnPlayerIsDead += PlayerIsDead;
	}

	void OnDisable () {
		DeathTrigger.OnPlayerIsDead -= PlayerIsDead;
	}

	void Start () {
		if (OnStartToRun != null) OnStartToRun();
	}

	void Update () {
		passedTime += Time.deltaTime;
	}

	void PlayerIsDead () {
		StartCoroutine("ResetCharacter");
	}

	// a frame later, so that every listener hears of the death before the reset
	IEnumerator ResetCharacter () {
		yield return null;

		if (OnResetCharacter != null) OnResetCharacter();
	}
}
