using UnityEngine;
using TMPro;

/// <summary>
/// Tutorial bin. A correct item scores, swaps to the next tutorial canvas and pauses the game. A
/// wrong item costs time.
/// </summary>
public class tutorialsorting : MonoBehaviour
{
    [Header("Tutorial Settings")]
    public GameObject currentTutorialCanvas; // Canvas tutorial saat ini
    public GameObject nextTutorialCanvas; // Canvas tutorial berikutnya

    [Header("Sorting Settings")]
    public GameObject reduceTimerPopup; // Popup waktu berkurang untuk sampah salah
    public string correctItemTag = "Pisang"; // Tag item yang harus dimasukkan
    public int wrongItemPenalty = 10; // Waktu yang dikurangi jika sampah salah
    public string wrongItemTag = "Stoberi";
    private TugasManager _tugasManager;
    private GameTimer _gameTimer;

    void Start()
    {
        if (currentTutorialCanvas != null)
        {
            currentTutorialCanvas.SetActive(true); // Menyalakan tutorial canvas pertama
        }
        if (nextTutorialCanvas != null)
        {
            nextTutorialCanvas.SetActive(false); // Pastikan canvas berikutnya dimatikan di awal
        }

        // Requires a GameObject named "ScoreManager" with a TugasManager in the scene.
        _tugasManager = GameObject.Find("ScoreManager").GetComponent<TugasManager>();
        _gameTimer = FindObjectOfType<GameTimer>();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Logs every entering object. Tags other than the two configured ones are neither scored
        // nor destroyed.
        Debug.Log("Object dengan tag " + collision.gameObject.tag + " masuk ke tempat sortir.");

        // Periksa apakah item yang masuk adalah item yang benar
        if (collision.gameObject.CompareTag(correctItemTag))
        {
            Debug.Log("Item benar masuk! Menyelesaikan tutorial.");
            // Score is added before the pause, so reaching TargetScore here also shows the win
            // canvas.
            _tugasManager.UpdateScore(1);
            CompleteTutorial();
            // Destroy takes effect at the end of the frame, so the object stays valid through this
            // handler.
            Destroy(collision.gameObject); // Hapus item yang masuk
        }
        else if (collision.gameObject.CompareTag(wrongItemTag)) // Jika item salah dimasukkan
        {
            Debug.Log("Item salah masuk! Mengurangi waktu.");
            _gameTimer.ReduceTime(wrongItemPenalty);

            // Opsional: spawn popup "- 10" seperti pada sistem sortir lain
            if (reduceTimerPopup != null)
            {
                // The popup appears one unit above the item. With wrongItemPenalty 10 it reads "-
                // 10".
                Vector3 popupPosition = collision.transform.position + new Vector3(0, 1, 0); // Posisi sedikit di atas item
                GameObject reduceTimerObject = Instantiate(reduceTimerPopup, popupPosition, Quaternion.identity);

                // Ubah text popup menjadi "- 10"
                TMP_Text reduceTimerText = reduceTimerObject.GetComponentInChildren<TMP_Text>();
                reduceTimerText.text = "- " + wrongItemPenalty;
            }

            // Hapus item yang masuk
            Destroy(collision.gameObject);
        }
    }

    /// <summary>
    /// Pauses the game after swapping canvases; nothing in this class restores timeScale.
    /// </summary>
    private void CompleteTutorial()
    {
        // Matikan tutorial saat ini
        if (currentTutorialCanvas != null)
        {
            currentTutorialCanvas.SetActive(false);
            Debug.Log("Current Tutorial Canvas dinonaktifkan.");
        }

        // Nyalakan tutorial berikutnya
        if (nextTutorialCanvas != null)
        {
            nextTutorialCanvas.SetActive(true);
            Debug.Log("Next Tutorial Canvas diaktifkan.");
        }

        // Hentikan waktu game
        Time.timeScale = 0f;
        Debug.Log("Waktu dihentikan. Tutorial selesai.");
    }
}
