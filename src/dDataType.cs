// The table an object key comes from (DataManager.htDataCache); dDataGameObj is 0. A candy key is a
// GameObj key, so dDataGameCandy (PassLevel.getNewSprite/getTargetObjType) is the same value.
public enum dDataType
{
    dDataGameObj,
    dDataGameBarrier,
    dDataIce,
    dDataGameTop,
    dDataGameCandy = dDataGameObj
}
