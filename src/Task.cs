using UnityEngine;
using UnityEngine.UI; // Digunakan untuk mengakses Button UI

/// <summary>
/// Shows or hides taskUI. ShowTask warns when it is unassigned, while HideTask silently does
/// nothing.
/// </summary>
public class Task : MonoBehaviour
{
    public GameObject taskUI; // UI yang akan ditampilkan saat Panel diklik

    // Fungsi untuk menampilkan UI tugas
    public void ShowTask()
    {
        if (taskUI != null)
        {
            taskUI.SetActive(true); // Menampilkan UI tugas
        }
        else
        {
            Debug.LogWarning("Task UI belum terhubung di inspector!");
        }
    }

    // Fungsi tambahan untuk menyembunyikan UI tugas
    public void HideTask()
    {
        if (taskUI != null)
        {
            taskUI.SetActive(false); // Menyembunyikan UI tugas
        }
    }
}
