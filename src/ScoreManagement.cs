using UnityEngine;

/// <summary>
/// The score of this round: each paid order adds its score.
/// </summary>
public class ScoreManagement : MonoBehaviour {

	public int score;

	// Use this for initialization
	void Start () {
	
	}

	public void scoreCalculationCM(GameObject orderReference)
	{
		score = score + orderReference.GetComponent<Order> ().score;
	}

	public int getScore()
	{
		return score;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
