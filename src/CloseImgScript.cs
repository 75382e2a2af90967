using UnityEngine;

public class CloseImgScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}

	public void candy2 ()
	{
	
	}

	// Update is called once per frame
	void Update ()
	{
	
	}

    public void CloseSkill()
    {
        SkillLevel.action.CloseSkill();
    }
}
