using UnityEngine;

public class LoseSprite : MonoBehaviour {
	
	
	
	public Sprite lose;
	SpriteRenderer loss;
	
	void Awake()
	{
		loss = gameObject.GetComponent<SpriteRenderer>();	
	}
	// Use this for initialization
	void Start () {
	
		// Checked once at start; only a score of exactly zero swaps in the lose sprite.
		if(AppController.score == 0)
		{
			loss.sprite = lose;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
