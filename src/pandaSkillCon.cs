/*
 * Press feedback for a world-space sprite button: DEFAULT tints gray on mouse down and white on
 * release, NORMAL swaps to clickedSprite and back. The mouse events need a collider on the object.
 */
using UnityEngine;
public class pandaSkillCon : MonoBehaviour {

    public enum BTN_TYPE
    {
        DEFAULT,//没有怪兽或熊猫
        NORMAL,//有怪兽可正常使用
    }
    public BTN_TYPE btnType;

    Sprite defauleSprite;
    public Sprite clickedSprite;

    SpriteRenderer render;
    public void candy2() {



    }
    // Use this for initialization
    void Start () {
        render = this.GetComponent<SpriteRenderer>();
        // Remembered so OnMouseUp can restore it; a press before Start has run would meet a null
        // renderer.
        defauleSprite = render.sprite;
    }
    void OnMouseDown() {
        if (btnType == BTN_TYPE.DEFAULT) {
            render.color = Color.gray;
        }
        else if (btnType == BTN_TYPE.NORMAL) {
            render.sprite = clickedSprite;
        }
    }
    void OnMouseUp() {
        if (btnType == BTN_TYPE.DEFAULT) {
            render.color = Color.white;
        }
        else if (btnType == BTN_TYPE.NORMAL) {
            render.sprite = defauleSprite;
        }
        
        Debug.Log("btn clicked!!!");
    }
	
}
