/*
 * Flies candy icon objects along curved DOTween paths to board positions, then finishes the move
 * by changing the target cell. SetSprite fills the child sprite and type key. GetPos turns an ice
 * entry's shape and direction into an offset. The flight methods build waypoints through
 * GetCenterPost or GetCOCenterPost and hand them to FlyAnimationNew or DOLocalPath. On completion,
 * EndFly turns the target cell into a skill, or SwitchCandys replaces it through TopSpawner. Each
 * flight overwrites distanceToTarget, so it reflects only the latest call.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class CandyIco : MonoBehaviour
{
    /// <summary>
    /// Child object whose SpriteRenderer shows the icon; SetSprite and ClearRemoveDotweenNew both
    /// reach its SpriteRenderer.
    /// </summary>
    public GameObject ico;
    /// <summary>
    /// Straight-line start-to-target distance of the latest flight, used to scale its duration.
    /// </summary>
    float distanceToTarget;
    public string icoType;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
    /// <summary>
    /// The parameter ico shadows the field, so this.ico is needed to reach the child object; the
    /// icon is also shrunk to 0.8 in x and y.
    /// </summary>
    public void SetSprite(Sprite ico, string key)
    {
        this.ico.gameObject.GetComponent<SpriteRenderer>().sprite = ico;
        this.ico.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        this.icoType = key; 
    }
    public Vector3 GetPos(string key)
    {

        // Keys with no ice entry get a zero offset instead of reaching the lookups below.
        if (!DataManager.Instance.dDataIce.ContainsKey(key))
        {
            return new Vector3(0, 0, 0);
        }

        // int.Parse throws if the stored text is not a whole number.
        int shape = int.Parse(DataManager.Instance.dDataIce[key]["shape"]);
        int direction = int.Parse(DataManager.Instance.dDataIce[key]["direction"]);
        Vector3 v = new Vector3(0, 0, 0);
        // Offsets are in multiples of half a candy size, with y negative (down). For example,
        // shape 4 gives (CandySzie/2, -CandySzie/2). Direction 1 and any other direction pick
        // different offsets, and shapes other than 2, 4, 6, 8 and 12 keep the zero vector.
        if (shape ==2)
        {
			if (direction == 1)
				v = new Vector3 (0,-DataManager.CandySzie / 2f, 0);
			else
				v = new Vector3 (DataManager.CandySzie / 2f, 0, 0);

        }
        else if(shape==4){
			v = new Vector3 (DataManager.CandySzie/2f, -DataManager.CandySzie/2f, 0);
        }else if(shape==6){
			if (direction == 1)
				v = new Vector3 (DataManager.CandySzie / 2f, -DataManager.CandySzie, 0);
			else
				v = new Vector3 (DataManager.CandySzie , -DataManager.CandySzie / 2f, 0);
		}else if(shape==8){
			if (direction == 1)
				v = new Vector3 (DataManager.CandySzie / 2f, -(DataManager.CandySzie + DataManager.CandySzie / 2f), 0);
			else
				v = new Vector3 (DataManager.CandySzie + DataManager.CandySzie / 2f, -(DataManager.CandySzie/2f), 0);		
		}else if(shape==12){
			if (direction == 1)
				v = new Vector3 (DataManager.CandySzie, -(DataManager.CandySzie+DataManager.CandySzie/2f), 0);
			else 
				v = new Vector3 (DataManager.CandySzie + DataManager.CandySzie / 2f, -DataManager.CandySzie, 0);		
		}
		return v;
	}

    public void ClearRemoveDotweenNew(bool bOrientation, Vector3 vPos, Bubble bubble)
    {
		if(gameObject.GetComponent<CandyIco>())
		{
			gameObject.GetComponent<CandyIco>().ico.GetComponent<SpriteRenderer>().enabled=true;
		}

        int r = 2;
        // Copies the current depth into the target so the end point stays in this object's z
        // plane.
        vPos.z = transform.localPosition.z;

        // The incoming bOrientation is replaced here: a target to the right gives false, so the
        // curve control point sits at start x + 1.
        if (vPos.x > transform.localPosition.x)
        {
            bOrientation = false;
        }
        else
        {
            bOrientation = true; 
        }
        Vector3 CenterPos1 = GetCenterPost(transform.localPosition, vPos, r, bOrientation);

        Vector3 CenterPos2 = new Vector3(transform.localPosition.x - 0.5f, transform.localPosition.y - 0.5f, transform.localPosition.z);
        if (!bOrientation)
            CenterPos2 = new Vector3(transform.localPosition.x + 0.5f, transform.localPosition.y - 0.5f, transform.localPosition.z);

        Vector3[] waypoints = new Vector3[] { transform.localPosition, CenterPos1, vPos };
        // Bubbles keyed CO1 take a control point two units out instead of one.
        if (bubble.key == "CO1")
        {
            CenterPos1 = GetCOCenterPost(transform.localPosition, vPos, r, bOrientation);
            waypoints = new Vector3[] { transform.localPosition, CenterPos1,vPos };
        }

        distanceToTarget = Vector3.Distance(transform.localPosition,vPos);

        // Duration equals distance; a target 3 units away flies for 3 seconds.
        float time = distanceToTarget;
        BaseUIAnimation.action.FlyAnimationNew(this.gameObject, waypoints, time, bubble);

    }


    public void candy2()
    {
	}

    public IEnumerator DotweenSkill(GameObject candyObj, Vector2 CandyPos, string key)
    {
        // Waits one second before showing the object and another 0.1 second before reading the
        // cell's position.
        yield return new WaitForSeconds(1.0f);
        candyObj.SetActive(true);
        bool bOrientation = true;
		Vector3 vPos = CandySpawner.spawn.CandyObjArray[(int)CandyPos.x, (int)CandyPos.y].transform.localPosition;

        yield return new WaitForSeconds(0.1f);
        int r = 2;
        // The toggle always turns the initial true into false, so every control point sits to the
        // right of its start.
        if (bOrientation)
        {
            bOrientation = false;
        }
        else
        {
            bOrientation = true;
        }
        Vector3 CenterPos1 = GetCenterPost(candyObj.transform.localPosition, vPos, r, bOrientation);
        Vector3 CenterPos2 = GetCenterPost(candyObj.transform.localPosition, CenterPos1, r * 2 + 1, bOrientation);
        Vector3 CenterPos3 = GetCenterPost(CenterPos1, vPos, r * 2 + 1, bOrientation);
        Vector3[] waypoints = { candyObj.transform.localPosition, CenterPos2, CenterPos1, CenterPos3, vPos };
        distanceToTarget = Vector3.Distance(candyObj.transform.localPosition, vPos);
        // Duration is (0.1 + d/20) * 2; for d = 4 that is 0.6 seconds. On arrival the cell is
        // replaced and the wolf-skill flag is cleared.
        candyObj.transform.DOLocalPath(waypoints, (0.1f + distanceToTarget / 20) * 2, PathType.CatmullRom).OnComplete(() =>
        {
            FlySkillEnd(CandyPos, candyObj, key);
            PassLevel.action.isWolfSkill = false;
        });
    }
    public void FlySkillEnd(Vector2 CandyPos, GameObject candyObj, string key)
    {
        SwitchCandys(CandyPos, candyObj, key);
    }
    public IEnumerator DotweenMoveSkill(bool bOrientation, GameObject candyObj, Vector3 vPos, Vector2 CandyPos, string key, SkillType skillType)
    {
        yield return new WaitForSeconds(0.2f);
        int r = 2;
        Vector3 CenterPos1 = GetCenterPost(candyObj.transform.localPosition, vPos, r, bOrientation);
        Vector3 CenterPos2 = GetCenterPost(candyObj.transform.localPosition, CenterPos1, r * 2 + 1, bOrientation);
        Vector3 CenterPos3 = GetCenterPost(CenterPos1, vPos, r * 2 + 1, bOrientation);
        Vector3[] waypoints = { candyObj.transform.localPosition, CenterPos2, CenterPos1, CenterPos3, vPos };

        distanceToTarget = Vector3.Distance(candyObj.transform.localPosition, vPos);
        // Duration is 0.6 + d/20, so d = 4 gives 0.8 seconds, with a slow start from Ease.InSine.
        candyObj.transform.DOLocalPath(waypoints, 0.6f + distanceToTarget / 20, PathType.CatmullRom).SetEase(Ease.InSine).OnComplete(() =>
        {
            EndFly(candyObj, CandyPos, skillType);
        });
    }

    void EndFly(GameObject candy, Vector2 CandyPos, SkillType skillType)
    {
		// Converts the target cell to the skill before the flying copy is removed.
		CandySpawner.spawn.CandyObjArray [(int)CandyPos.x, (int)CandyPos.y].ChangeToSkill (skillType, true, false, true);
		Destroy(candy);

    }
    void SwitchCandys(Vector2 ObjPos, GameObject candyObj, string key)
    {
        Destroy(candyObj);
        // Spawns a new top piece at the cell coordinates, truncated to ints, using the key.
        TopSpawner.spawn.NewTop((int)ObjPos.x, (int)ObjPos.y, key);
    }

    public Vector3 GetCenterPost(Vector3 Start, Vector3 End, int r, bool _bOrientation)
    {
        float x = 0f;
        float y = 0f;
        // r is not read here. For Start (0,0) and End (2,-4) with true, y = -2 - 0.25 = -2.25 and
        // x = -1, giving (-1, -2.25, -2).
        y = (End.y + Start.y) / 2f - 0.25f;
        if (_bOrientation)
            x = Start.x - 1f;
        else
            x = Start.x + 1f;
        return new Vector3(x, y, -2f);

    }

	public Vector3 GetCOCenterPost(Vector3 Start, Vector3 End, int r, bool _bOrientation)
	{
		float x = 0f;
		float y = 0f;
		y = (End.y + Start.y) / 2f-0.25f;
		// Same as GetCenterPost but two units from the start in x, for a wider arc.
		if (_bOrientation)
			x = Start.x - 2f;
		else
			x = Start.x + 2f;
		return new Vector3(x, y, -2f);

	}


}
