/*
 * Loads HighScore and totalscore from PlayerPrefs into AppController on Start. A missing key is
 * written as 0 first, so a first run starts both totals at zero. PlayersPrefs writes the same keys
 * back.
 */
using UnityEngine;

public class ScoringSave : MonoBehaviour {

	// Use this for initialization
	void Start () {
	if(!PlayerPrefs.HasKey("HighScore"))
	{
		PlayerPrefs.SetInt("HighScore",0);
		AppController.highscore = 0;
	}
	
	else
	{
		AppController.highscore = PlayerPrefs.GetInt("HighScore");
	}
	
	if(!PlayerPrefs.HasKey("totalscore"))
	{
		PlayerPrefs.SetInt("totalscore",0);
		AppController.totalscore = 0;
	}
	
	else
	{
		AppController.totalscore = PlayerPrefs.GetInt("totalscore");
	}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
