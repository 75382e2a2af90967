using UnityEngine;

/// <summary>
/// 分辨率自适应缩放
/// 调整方式：
/// 1.根据UI设计来表现，不是根据UI屏幕大小进行缩放。
/// </summary>
public class ResolutionPeople : MonoBehaviour {

	public static ResolutionPeople resolution;
    public bool isShowAD =false;
	public float BASE_WIDTH = 720;	 // 基准分辨率宽
	public float BASE_HEIGHT = 1280;	 // 基准分辨率高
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
    public void candy2()
    {
      

    }
    void Start()
    {
        isShowAD= DataManager.isShowAD;
		resolution = this;
		m_tranform = transform;
	}
	
	public void setScale(){}
}
