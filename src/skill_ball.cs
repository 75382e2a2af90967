/*
 * Styles a skill ball by swapping its ball sprite, base sprite and bubble particle texture to one
 * chosen variant.
 */
using UnityEngine;
public class skill_ball : MonoBehaviour {
	public GameObject pt_paopao;
	public GameObject ball;
	public GameObject di;
	public Sprite[] lball;
	public Sprite[] ldi;
	public Sprite[] Lpt_paopao;

	public void candy2()
	{
		

	}
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// The index is one-based, so index 1 uses element 0. Every array needs at least index entries.
    /// </summary>
    public void SetSkillStyle(int index)
    {
        ball.GetComponent<SpriteRenderer>().sprite=lball[index-1];
        di.GetComponent<SpriteRenderer>().sprite = ldi[index-1];
        pt_paopao.GetComponent<ParticleSystemRenderer>().material.mainTexture = Lpt_paopao[index-1].texture;
    }
}
