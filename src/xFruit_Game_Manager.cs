using UnityEngine;

public class xFruit_Game_Manager : MonoBehaviour {

	// Emptied by xFruit_Score when a round starts again
	public UILabel _timerText;
}
