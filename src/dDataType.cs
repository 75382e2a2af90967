// The table an object key comes from (DataManager.htDataCache); dDataGameObj is 0.
public enum dDataType
{
    dDataGameObj,
    dDataGameBarrier,
    dDataIce,
    dDataGameTop,
    dDataGameCandy
}
