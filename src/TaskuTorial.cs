using UnityEngine;
using TMPro;



/// <summary>
/// Shows a tutorial canvas at start. It is dismissed by the first key or click, or once
/// targetPisang items are collected. Either path runs only once.
/// </summary>
public class TaskuTorial : MonoBehaviour
{

    [Header("Tutorial Settings")]
    public GameObject currentTutorialCanvas; // Canvas tutorial saat ini
    public int targetPisang = 3; // Target pisang yang harus terkumpul
    public int targetPisangForSceneChange = 5; // Target pisang sebelum scene berpindah
    private bool isTutorialStarted = false; // Status apakah tutorial sudah dimulai
    private int collectedPisang = 0; // Jumlah pisang yang terkumpul
    void Start()
    {
        

        if (currentTutorialCanvas != null && !isTutorialStarted)
        {
            currentTutorialCanvas.SetActive(true); // Menyalakan tutorial canvas pertama
        }

       
    }

    void Update()
    {
        // Jika tutorial belum dimulai dan pemain melakukan klik atau menekan tombol apapun, lanjutkan tutorial
        if (!isTutorialStarted && (Input.anyKeyDown || Input.GetMouseButtonDown(0)))
        {
            // Once isTutorialStarted is true this check never passes again, so later input is
            // ignored.
            OnTutorialCanvasClick();
        }
    }

    // Fungsi yang dipanggil ketika Canvas tutorial diklik
    public void OnTutorialCanvasClick()
    {
        // Sembunyikan Canvas tutorial saat ini
        if (currentTutorialCanvas != null && !isTutorialStarted)
        {
            currentTutorialCanvas.SetActive(false); // Menonaktifkan Canvas tutorial saat ini
            Debug.Log("Canvas tutorial saat ini dinonaktifkan karena klik atau tombol apapun.");
        }

        // Setelah mengklik Canvas, lanjutkan game
        isTutorialStarted = true;
        // The flag and the resume run even when the canvas is null.
        ResumeGame();
    }

    // Fungsi untuk melanjutkan game setelah tutorial
    private void ResumeGame()
    {
        // Kembalikan waktu game ke normal
        Time.timeScale = 1f; // Menjalankan kembali game
      
    }

    public void AddPisang()
    {
        // The count keeps rising past the target. Only the first crossing resumes the game, e.g.
        // the 3rd item with targetPisang 3.
        collectedPisang++; // Tambah jumlah pisang yang terkumpul
        Debug.Log("Pisang terkumpul: " + collectedPisang);

        // Cek apakah jumlah pisang sudah sesuai dengan target untuk memulai tutorial
        if (collectedPisang >= targetPisang && !isTutorialStarted)
        {
            isTutorialStarted = true;
            ResumeGame(); // Jika sudah mencapai targetPisang, lanjutkan game
        }

        
    }
}
