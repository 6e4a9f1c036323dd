//ゲームの進行状況（0 = まだ、1 = 済み）
[System.Serializable]
public class UserData
{
    /// <summary>
    /// Fields must stay public for JsonUtility to save them, and their names are the JSON keys, so
    /// a renamed field reads back as 0 from earlier saves.
    /// </summary>
    public int sawOpening;
    public int hasFoundMistake;
    public int kickedBall;
    public int knockedDownBucket;
    public int hasZoukin;
    public int hasLockerKey;
    public int hasHouki;
    public int hasWetZoukin;
    public int hasDoorKey;
    public int hasEraser;
    public int hasUsedZoukin;
    public int hasUsedLockerKey;
    public int hasUsedHouki;
    public int hasUsedWetZoukin;
    public int hasUsedDoorKey;
    public int hasUsedEraser;
    public int hasClearedNumberQuest;
    public int hasClearedColorQuest;
    public int hasClearedArrowQuest;
    public int hasClearedAllQuest;
    public int hasClearedTextQuest;
}
