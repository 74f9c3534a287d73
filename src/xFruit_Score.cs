/*
 * Tracks the score and a count for each collectable named in _smartPhoneName, and runs the
 * game-over screen. TakeScore adds a point and pops the matching icon with iTween. GameOver,
 * called from xFruit_Trigger_GameOver, shows the panel and saves a new high score to PlayerPrefs.
 * Update watches _instances_V._gameOver to rearrange the panel after a delay, and
 * _intances_Restart._Started to reset counters, restore the buttons and request an interstitial
 * ad.
 */
using UnityEngine;
using System.Collections;

public class xFruit_Score : MonoBehaviour 
{
	
	public UILabel _highScoreText;
	public UILabel _scoreText;
	public UILabel _scoreTextInPanel;
	public GameObject _gameoverPanel;
	public xFruit_Restart _intances_Restart;
	public int _score = 0;
	int _highScores;
	
	// Each Score
	public GameObject[] _smartPhoneName;
	public UILabel[] _smartPhoneText;
	
	public GameObject _fruitSpaw;
	
	// iTween
	public iTween.EaseType _stype;
	
	// Check Instances
	public xFruit_Variables _instances_V;
	public xFruit_Game_Manager _instances_GameManager;
	
	public UISprite _panel;
	public GameObject _smartphonePanel;
	public GameObject _PlayAgainPos;
	public GameObject _BackPos;
	
	/// <summary>
	/// These are the buttons' start positions, saved so a restart can put back what the game-over
	/// layout moves.
	/// </summary>
	Vector3 _getPlayAgain;
	Vector3 _getBack;
	public GameObject _restartButton;
	public GameObject _backButton;
	
	public UILabel _scores;
	public GameObject _facebookButton;
	public GameObject _pauseButton;
	
	public GameObject _highScore;
	public GameObject _timer;
	
	/// <summary>
	/// This is indexed in step with _smartPhoneName and _smartPhoneText, so neither array may hold
	/// more than seven entries.
	/// </summary>
	int[] _smartPhoneCount = new int[7];
	
	//Play Again, Back Fade 
	float _timetoHide = 8f;

	// Require AdMob
	public bool _flagAdmod = true;
	public void requestInterAds()
	{
		AdMob.requestInterstital ("YOUR_ADMOB_INTERSTITIAL_ID_1", "YOUR_ADMOB_INTERSTITIAL_ID_2");
	}

	void Update()
	{
		if(_instances_V._gameOver)
		{
			_highScore.SetActive(false);
			_timer.SetActive(false);
			
			// Hide Play Again and Back
			_timetoHide -= Time.deltaTime;
			// After 8 seconds of game over, the summary is cleared, and Play Again and Home move
			// to their alternate spots with shadow sprites.
			if(_timetoHide < 0f)
			{
				_scores.text = string.Empty;
				
				// Hide Facebok Button
				_facebookButton.SetActive(false);
				
				// Hide Panel
				_smartphonePanel.SetActive(false);
				
				// Play Again Position
				_restartButton.transform.position = _PlayAgainPos.transform.position;
				// Back Position
				_backButton.transform.position = _BackPos.transform.position;
				// Shadow...
				_restartButton.GetComponent<UISprite>().spriteName = "playagain_shadow_new";
				_backButton.GetComponent<UISprite>().spriteName = "home_shadow_new";
				
				// The sprite was just set, so only the click matters here: it restores the normal
				// sprites for another 8 second countdown.
				if(_restartButton.GetComponent<UISprite>().spriteName == "playagain_shadow_new" && Input.GetMouseButtonDown(0))
				{
					_restartButton.GetComponent<UISprite>().spriteName = "playagain_normal";
					_backButton.GetComponent<UISprite>().spriteName = "home_normal";
					_timetoHide = 8f;
				}
				
			}
			
		}
		else
		{
			// While playing, the countdown stays at 8 and the panel and share button stay visible.
			_timetoHide = 8f;
			_smartphonePanel.SetActive(true);
			_facebookButton.SetActive(true);	
		}
		
		// Play Again, Back
		if(_intances_Restart._Started)
		{
			// Return Default 
			_restartButton.transform.position = _getPlayAgain;
			_backButton.transform.position = _getBack;
			_smartphonePanel.SetActive(true);
			_facebookButton.SetActive(true);
			
			_timer.SetActive(true);
			_highScore.SetActive (true);
			
			_pauseButton.SetActive(true);
			
			_score = 0;
			_scoreText.text = "Scores: 0";
			
			for(int i = 0; i < _smartPhoneText.Length; i++)
			{
				_smartPhoneText[i].text = "0 x ";
			}
			
			for(int i = 0; i < _smartPhoneCount.Length;i++)
			{
				_smartPhoneCount[i] = 0;
			}
			_instances_GameManager._timerText.text = string.Empty;
			
			// One coroutine starts on each frame that _Started stays true; _flagAdmod limits the
			// ad requests.
			StartCoroutine(RequestAdMobDelay());
		}
	}

	IEnumerator RequestAdMobDelay()
	{
		yield return new WaitForSeconds(0.2f);
		// After 0.2 s, it requests an interstitial while the flag is set. The flag clears once one
		// reports ready, and GameOver sets it again.
		if(_flagAdmod)
		{
			requestInterAds();
			if(AdMob.isInterstitalReady())
			{
				_flagAdmod = false;
			}
		}
	}
	
	void Start()
	{
		_getPlayAgain = _restartButton.transform.position;
		_getBack = _backButton.transform.position;
		
		// This gives 0 when no high score has been saved.
		_highScores = PlayerPrefs.GetInt("highscore");
		_scoreText.text = "Scores: 0";
		_highScoreText.text = "High Scores: " + _highScores;
		
		for(int i = 0; i < _smartPhoneCount.Length;i++)
		{
			_smartPhoneCount[i] = 0;
		}
		
		for(int i = 0; i < _smartPhoneText.Length;i ++)
		{
			_smartPhoneText[i].text = _smartPhoneCount[i].ToString() + " x ";
		}
	}
	
	public void TakeScore(string name)
	{
		// Update Socre
		_score ++;
		_scoreText.text = "Scores: " + _score.ToString();
		
		for(int i = 0; i < _smartPhoneName.Length;i++)
		{
			// The name passed in is compared with each icon object's name. A name with no match
			// still adds to the score.
			if(name == _smartPhoneName[i].name)
			{			
				// Each match pops its icon to 1.6 scale in 0.1 s. ScaleFinished receives the index
				// through oncompleteparams and shrinks the icon back to 1 in 0.15 s.
				_smartPhoneCount[i] ++;
				
				// New Score
				_smartPhoneText[i].text = _smartPhoneCount[i].ToString() + " x ";
				
				// Do Scale
				iTween.ScaleTo(_smartPhoneName[i], iTween.Hash("scale",new Vector3(1.6f,1.6f,1.6f),"time",0.1f,"easeType",_stype,"onCompleteTarget",gameObject,"onComplete","ScaleFinished","oncompleteparams",i));
			}
		}
	}
	
	void ScaleFinished(int i)
	{
		iTween.ScaleTo(_smartPhoneName[i], iTween.Hash("scale",new Vector3(1,1,1),"time",0.15f,"easeType",_stype));
	}
	
	public void GameOver()
	{
		// Required AdMob
		_flagAdmod = true;
		
		_pauseButton.SetActive(false);
		_instances_V._gameOver = true;
		
		// Show Game Panel
		_gameoverPanel.SetActive(true);
		_scoreTextInPanel.text = _scoreText.text;
		
		// Save
		if(_score > _highScores)
		{
			// Example: a score of 12 over a stored 9 saves 12; an equal score saves nothing.
			_highScores = _score;
			PlayerPrefs.SetInt("highscore",_score);
			_highScoreText.text = "High Scores: " + _score.ToString();
		}
	}
}
