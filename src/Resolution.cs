/*
 * Fits the orthographic main camera and places this object for the current board. Awake stores the
 * instance in a static field and caches the transform. setScale widens the camera whenever the
 * visible width falls under 7.2 world units, and it fixes the camera size at 6 for screens wider
 * than an aspect of 0.6093. It then positions the board from LevelManager's visible grid size.
 */
using UnityEngine;

/// <summary>
/// 分辨率自适应缩放
/// 调整方式：
/// 1.根据UI设计来表现，不是根据UI屏幕大小进行缩放。
/// </summary>
public class Resolution : MonoBehaviour
{

    public static Resolution resolution;
    public bool isShowAD = false;
    public float BASE_WIDTH = 720;    // 基准分辨率宽
    public float BASE_HEIGHT = 1280;    // 基准分辨率高
    public float mScale; // 缩放比

    private Transform m_tranform;


    /// <summary>
    ///  UI屏幕、目标屏幕的宽高比
    /// </summary>
    private float baseRatio;

    /// <summary>
    ///  UI屏幕、目标屏幕宽或者高的比例
    /// </summary>
    private float percentScale;
    float devHeight=10.28f;
    float devWidth=7.2f;
    public void candy2()
    {
      

    }
    public void Awake()
    {
        
        resolution = this;
        this.m_tranform = this.transform;

    }
    public float GetPosY()
    {
        return m_tranform.position.y;
    }
  

    public void setScale()
    {
    
       
        float cameraSize = Camera.main.GetComponent<Camera>().orthographicSize;
        float ratio = (float)Screen.width*1f/Screen.height ;
        // The visible world width is size × 2 × aspect. With 1080×2340 and size 5, the aspect is
        // about 0.4615, giving a width of about 4.62. That is under 7.2, so the size becomes 7.2 /
        // 0.923 ≈ 7.8 and fhshipei becomes 0.2.
        float width1 = cameraSize * 2f * ratio;

        float cameraTru = 0f;

        if(width1<devWidth)
        {
            cameraSize = devWidth / (2f * ratio);
            Camera.main.GetComponent<Camera>().orthographicSize = cameraSize;
            cameraTru = cameraSize;
            Singleton<DataManager>.Instance.fhshipei = 0.2f;
          
            if (((float)Screen.width / (float)Screen.height) > 0.6093f)
            {
                Camera.main.GetComponent<Camera>().orthographicSize = 6f;
                cameraTru = 6f;
                Singleton<DataManager>.Instance.fhshipei = 0f;
            }
          
        }

        else if (((float)Screen.width / (float)Screen.height) > 0.6093f)
        {
            Camera.main.GetComponent<Camera>().orthographicSize = 6f;
            cameraTru = 6f;
            Singleton<DataManager>.Instance.fhshipei = 0f;
    }

        

        if (Singleton<DataManager>.Instance.ChangeSceneType == EnumSceneType.LevelEditor)
        {
            // x = (9 − width) × 0.38, so a grid 7 wide gives 0.76. The editor keeps y at 1.
            // Otherwise y = −height × 0.38 − 0.5, so a grid 9 high gives −3.92.
            m_tranform.position = new Vector3((9 - Singleton<LevelManager>.Instance.GribVisibleSize.width) * (0.38f), 1, 0);



        }

        else
        {
            m_tranform.position = new Vector3((9 - Singleton<LevelManager>.Instance.GribVisibleSize.width) * (0.38f), -Singleton<LevelManager>.Instance.GribVisibleSize.height * (0.38f) - 0.5f, 0);
        }


       








    }
}
