using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelScene : MonoBehaviour {
    public void candy2()
    {

    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SelectLevel()
	{
		Singleton<SceneManager>.Instance.ChangeScene (EnumSceneType.GameScene);
	}
}
