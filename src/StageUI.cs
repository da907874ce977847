/*
 * Shows the level-select screen's state at start. For each of three stages it asks the
 * StageManager whether the stage is unlocked, shows or hides that stage's button and score text,
 * writes the stored value into the text, and lights zero to three star objects to match it. Each
 * stage row reads the value stored under the next stage's index, because StarsManager saves a
 * stage's best star count with SaveStageData(currentStageIndex + 1, ...).
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class StageUI : MonoBehaviour
{
    public Button stage2Button;
    public Button stage3Button;
    public TMP_Text stage1HighScoreText;
    public TMP_Text stage2HighScoreText;
    public TMP_Text stage3HighScoreText;
    /// <summary>
    /// Star N of a stage's row is lit only when the stored value is between 1 and 3 and at least N.
    /// </summary>
    public GameObject Bintang1Level1;
    public GameObject Bintang2Level1;
    public GameObject Bintang3Level1;
    public GameObject Bintang1Level2;
    public GameObject Bintang2Level2;
    public GameObject Bintang3Level2;
    public GameObject Bintang1Level3;
    public GameObject Bintang2Level3;
    public GameObject Bintang3Level3;

    private StageManager _stageManager; // Menggunakan objek

    void Start()
    {
        // A StageManager must be in the loaded scene, because every branch below calls it.
        _stageManager = FindObjectOfType<StageManager>();
        
        // Keeps the pointer visible so the stage buttons can be clicked.
        Cursor.visible = true;
        // Menampilkan high score jika Stage 2 sudah terbuka
        if (_stageManager.IsStageUnlocked(2))
        {
            // Stage 1 has no button field here, so only its score text is toggled.
            stage1HighScoreText.gameObject.SetActive(true);
            stage1HighScoreText.text = "Score: " +  _stageManager.GetStageScore(2).ToString();
            // Stage 1 saves its best stars as SaveStageData(2, stars), so this is stage 1's best.
            // For example, a stored 2 lights the first two stars and hides the third.
            int stage1ScoreStar = _stageManager.GetStageScore(2);
            if( stage1ScoreStar == 3)
            {
                Bintang1Level1.gameObject.SetActive(true);
                Bintang2Level1.gameObject.SetActive(true);
                Bintang3Level1.gameObject.SetActive(true);
            }
            else if(stage1ScoreStar == 2)
            {
                Bintang1Level1.gameObject.SetActive(true);
                Bintang2Level1.gameObject.SetActive(true);
                Bintang3Level1.gameObject.SetActive(false);
            }
            else if(stage1ScoreStar == 1)
            {
                Bintang1Level1.gameObject.SetActive(true);
                Bintang2Level1.gameObject.SetActive(false);
                Bintang3Level1.gameObject.SetActive(false);
            }
            else
            {
                // Any value outside 1 to 3, such as 0, hides all three stars.
                Bintang1Level1.gameObject.SetActive(false);
                Bintang2Level1.gameObject.SetActive(false);
                Bintang3Level1.gameObject.SetActive(false);
            }

        }
        else
        {
            // While the stage is locked, its stars keep whatever state the scene gave them, and
            // only the text is hidden.
            stage1HighScoreText.gameObject.SetActive(false);
        }

        // Menampilkan high score jika Stage 2 sudah terbuka
        if (_stageManager.IsStageUnlocked(2))
        {
            // Stage 2's row uses the same unlock check as stage 1, since clearing stage 1 with at
            // least one star saves data for stage 2.
            stage2Button.gameObject.SetActive(true);
            stage2HighScoreText.gameObject.SetActive(true);
            stage2HighScoreText.text = "Score: " + _stageManager.GetStageScore(3).ToString();
            // Stage 2's best stars are stored under index 3.
            int stage2ScoreStar = _stageManager.GetStageScore(3);
            if(stage2ScoreStar == 3)
            {
                Bintang1Level2.gameObject.SetActive(true);
                Bintang2Level2.gameObject.SetActive(true);
                Bintang3Level2.gameObject.SetActive(true);
            }
            else if(stage2ScoreStar == 2)
            {
                Bintang1Level2.gameObject.SetActive(true);
                Bintang2Level2.gameObject.SetActive(true);
                Bintang3Level2.gameObject.SetActive(false);
            }
            else if(stage2ScoreStar == 1)
            {
                Bintang1Level2.gameObject.SetActive(true);
                Bintang2Level2.gameObject.SetActive(false);
                Bintang3Level2.gameObject.SetActive(false);
            }
            else
            {
                Bintang1Level2.gameObject.SetActive(false);
                Bintang2Level2.gameObject.SetActive(false);
                Bintang3Level2.gameObject.SetActive(false);
            }
        }
        else
        {
            // Hiding the button keeps a locked stage from being selected.
            stage2Button.gameObject.SetActive(false);
            stage2HighScoreText.gameObject.SetActive(false);
        }



        // Menampilkan high score jika Stage 3 sudah terbuka
        if (_stageManager.IsStageUnlocked(3))
        {
            // Stage 3's best stars are stored under index 4.
            stage3Button.gameObject.SetActive(true);
            stage3HighScoreText.gameObject.SetActive(true);
            stage3HighScoreText.text = "Score: " +  _stageManager.GetStageScore(4).ToString();
            int stage3ScoreStar = _stageManager.GetStageScore(4);
            if(stage3ScoreStar == 3)
            {
                Bintang1Level3.gameObject.SetActive(true);
                Bintang2Level3.gameObject.SetActive(true);
                Bintang3Level3.gameObject.SetActive(true);
            }
            else if(stage3ScoreStar == 2)
            {
                Bintang1Level3.gameObject.SetActive(true);
                Bintang2Level3.gameObject.SetActive(true);
                Bintang3Level3.gameObject.SetActive(false);
            }
            else if(stage3ScoreStar == 1)
            {
                Bintang1Level3.gameObject.SetActive(true);
                Bintang2Level3.gameObject.SetActive(false);
                Bintang3Level3.gameObject.SetActive(false);
            }
            else
            {
                Bintang1Level3.gameObject.SetActive(false);
                Bintang2Level3.gameObject.SetActive(false);
                Bintang3Level3.gameObject.SetActive(false);
            }
        }
        else
        {
            stage3Button.gameObject.SetActive(false);
            stage3HighScoreText.gameObject.SetActive(false);
        }



    }
}
