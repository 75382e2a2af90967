/*
 * Score of one removed candy: iCandyBase, times the combo level of the cascade for iCandyCombo
 * (_iCombo, raised by SoundController.playRemove at each match and reset to 1 at each move).
 */
public class CalcScore : Singleton<CalcScore>
{
    public static int _iCombo = 1;

    public int iCandyBase = 60;

    public int iCandyCombo
    {
        get { return iCandyBase * _iCombo; }
    }
}
