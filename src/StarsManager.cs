using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Rates the run each frame from the timer's final time and keeps the saved best for this stage.
/// </summary>
public class StarsManager : MonoBehaviour
{
    public GameObject[] stars;
    public GameTimer _gameTimer;

    private int activeStarsCount = 0;
    private StageManager _stageManager;
    public int currentStageIndex;
    /// <summary>
    /// Loaded in Start from key "HighestStarsCount" + index (index 2 gives "HighestStarsCount2").
    /// It only ever rises.
    /// </summary>
    private int highestStarsCount;

    void Start()
    {
        _stageManager = FindObjectOfType<StageManager>();

        // Mengambil jumlah bintang tertinggi yang telah tersimpan di PlayerPrefs
        highestStarsCount = PlayerPrefs.GetInt("HighestStarsCount" + currentStageIndex, 0);
    }

    public void Update()
    {
        activeStarsCount = 0;

        // Thresholds on finalTime: 30 or more gives 3 stars, 15 up to 30 gives 2, and 1 up to 15
        // gives 1. For example, 20 gives 2. Below 1 no branch runs, so the stars keep their
        // current state.
        if (_gameTimer.finalTime >= 30)
        {
            stars[0].SetActive(true);
            stars[1].SetActive(true);
            stars[2].SetActive(true);
        }
        else if (_gameTimer.finalTime >= 15)
        {
            stars[0].SetActive(true);
            stars[1].SetActive(true);
            stars[2].SetActive(false);
        }
        else if (_gameTimer.finalTime >= 1)
        {
            stars[0].SetActive(true);
            stars[1].SetActive(false);
            stars[2].SetActive(false);
        }

        // Menghitung jumlah bintang yang aktif pada level ini
        foreach (var star in stars)
        {
            // Counts anything active, so a star switched on elsewhere is counted too.
            if (star.activeSelf)
            {
                activeStarsCount++;
            }
        }

        // Memeriksa apakah jumlah bintang pada level ini lebih tinggi dari jumlah bintang tertinggi yang sudah ada
        if (activeStarsCount > highestStarsCount)
        {
            highestStarsCount = activeStarsCount;
            // Simpan jumlah bintang tertinggi
            PlayerPrefs.SetInt("HighestStarsCount" + currentStageIndex, highestStarsCount);
            PlayerPrefs.Save();

        }

        // Runs every frame while any star is active, and passes the best count rather than this
        // run's count.
        if (activeStarsCount > 0)
        {
            UnlockedNextStage();
        }

    }
    public void UnlockedNextStage()
    {
        // Stage N's stars go into slot N + 1, which StageUI reads back as both the unlock and the
        // record.
        int nextStage = currentStageIndex + 1;
        _stageManager.SaveStageData(nextStage, highestStarsCount);  // Menyimpan data stage yang terbuka dan skor bintang tertinggi
    }
}
