using UnityEngine;
using UnityEngine.UI; // Untuk akses ke komponen Button UI

public class TaskButton : MonoBehaviour
{
    public GameObject imageUI; // UI yang akan ditampilkan saat tombol diklik
    

    // Fungsi yang dipanggil saat tombol diklik
    public void ShowImageAndPauseGame()
    {
        if (imageUI != null)
        {
            imageUI.SetActive(true);
            // Pauses the game. This class never restores timeScale, so Transisi or TaskuTorial
            // must set it back to 1.
            Time.timeScale = 0f;
           
        }
        else
        {
            Debug.LogWarning("Image UI belum terhubung di inspector!");
        }
    }
}
