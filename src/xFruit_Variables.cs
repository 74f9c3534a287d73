using UnityEngine;

public class xFruit_Variables : MonoBehaviour {

	// Set by xFruit_Score.GameOver, cleared by xFruit_Restart
	public bool _gameOver = false;
}
