using UnityEngine;

/// <summary>
/// Hides the task panel and image at start and shows both on demand. Each reference is optional and
/// checked separately.
/// </summary>
public class taskpanel : MonoBehaviour
{
    [Header("Task Panel Settings")]
    public GameObject taskPanel; // Panel UI tugas
    public GameObject taskImage; // UI gambar tugas

    // Panggil fungsi ini di Start() untuk menyembunyikan Panel UI dan gambar saat pertama kali game dimulai
    void Start()
    {
        if (taskPanel != null)
        {
            taskPanel.SetActive(false); // Sembunyikan Panel UI secara default
        }

        if (taskImage != null)
        {
            taskImage.SetActive(false); // Sembunyikan gambar tugas secara default
        }
    }

    // Fungsi ini akan dipanggil ketika tombol "Show Task" diklik
    public void ShowTaskPanel()
    {
        // Nothing in this class hides them again after this.
        if (taskPanel != null)
        {
            taskPanel.SetActive(true); // Tampilkan Panel UI saat tombol ditekan
        }

        if (taskImage != null)
        {
            taskImage.SetActive(true); // Tampilkan gambar tugas
        }
    }
}
