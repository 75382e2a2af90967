// The limited-time sales activity: iNowActivity is the running activity's id in the GameActivity table
// (0: none runs).
public class GameActivity
{
    public static GameActivity activity = new GameActivity();

    public int iNowActivity;

    public bool isopeninfinite_power;

    // Called when the player spends gold, uses a prop or tops up; the data schedules no activity to start.
    public void FirstActivate()
    {
    }

    // The id of the activity whose notice is due, 0 when none is.
    public int getOpenActivityID()
    {
        return iNowActivity;
    }

    // Days until the open activity, 100 when none is open.
    public int getOpenActivityDay()
    {
        return iNowActivity == 0 ? 100 : 0;
    }
}
