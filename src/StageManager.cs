using UnityEngine;

public class StageManager : MonoBehaviour
{
    // Stage 1 selalu terbuka; stage lain terbuka setelah stage sebelumnya dimenangkan
    public bool IsStageUnlocked(int stage)
    {
        // The default of 1 keeps stage 1 open with nothing saved.
        return stage <= PlayerPrefs.GetInt("UnlockedStage", 1);
    }

    // Bintang tertinggi yang disimpan saat membuka stage ini
    public int GetStageScore(int stage)
    {
        // Keyed by the stage being opened: StageScore2 holds the stars of level 1.
        return PlayerPrefs.GetInt("StageScore" + stage, 0);
    }

    // Membuka stage dan menyimpan bintang tertinggi stage sebelumnya
    public void SaveStageData(int stage, int score)
    {
        if (stage > PlayerPrefs.GetInt("UnlockedStage", 1))
        {
            PlayerPrefs.SetInt("UnlockedStage", stage);
        }
        // Always overwrites; keeping the best score is left to the caller.
        PlayerPrefs.SetInt("StageScore" + stage, score);
        PlayerPrefs.Save();
    }
}
