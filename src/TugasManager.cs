using UnityEngine;
using TMPro;

public class TugasManager : MonoBehaviour
{
  
    public int score;
    public TMP_Text scoreText;
    public string nextSceneName;
    public int TargetScore;
    
    public GameObject CanvasMenang;
    public GameTimer gameTimer;


    void Start()
    {
        // "D2" pads to at least two digits: 7 becomes "07", while 123 stays "123".
        scoreText.text = score.ToString("D2"); // Menggunakan format dua digit untuk teks skor
        

    }
    public void UpdateScore(int point)
    {
        score += point;
        scoreText.text = score.ToString("D2"); // Memastikan angka selalu dua digit dalam teks
       
        // Runs again on every point after the target is met, reactivating the win canvas each
        // time.
        if (score >= TargetScore)
        {
            GoToNextScene();
        }
    }


    void GoToNextScene()
    {

        // Shows the win canvas rather than loading a scene. The cursor is revealed only when
        // gameTimer is assigned.
        CanvasMenang.gameObject.SetActive(true);
        if (gameTimer != null)
        {
            // Hentikan timer dan kunci skor
            Cursor.visible = true;
            gameTimer.StopTimer();
        }

    }
}
