/*
 * On Start, an instance with a == 50 records the finished round: highscore is raised if it was
 * beaten, and score is added to totalscore. Any other value of a zeroes score. Both totals are
 * then saved under the keys that ScoringSave reads.
 */
using UnityEngine;

public class PlayersPrefs : MonoBehaviour {
	
	public int a;
	// Use this for initialization
	void Start () {
	if(a==50)
	{
		if(AppController.score > AppController.highscore)
			
		{
		
		AppController.highscore = AppController.score;
			
		}
		// This runs on each Start, so every time this object starts it adds score to totalscore
		// again.
		AppController.totalscore += AppController.score;
	}
	else
	{
		AppController.score =0;
	}
		PlayerPrefs.SetInt("totalscore",AppController.totalscore);
		PlayerPrefs.SetInt("HighScore",AppController.highscore);
		PlayerPrefs.Save();
	}
	
	// Update is called once per frame
	void Update () {
	



	}
}
