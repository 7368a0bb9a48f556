using UnityEngine;

public class EffectRestoreControllerScript : MonoBehaviour {

	// A power-up's effect wears off after 5 s of game time.
	public void RestoreEffect(){
		Invoke("Restore", 5);
	}

	void Restore(){
		PlayerFlying player = FindObjectOfType(typeof(PlayerFlying)) as PlayerFlying;
		// The speed set in PlayerFlying.Start.
		player.speedMoveBall = 0.1f;
	}
}
