using UnityEngine;

public class TaskUI : MonoBehaviour
{
    public Task taskManager; // TaskManager yang menangani tugas

    // Fungsi ini akan dipanggil saat object yang memiliki Collider 2D diklik
    void OnMouseDown()
    {
        // OnMouseDown needs a collider on this object. Without taskManager it only logs.
        if (taskManager != null)
        {
            taskManager.ShowTask(); // Memanggil fungsi ShowTask() di TaskManager
        }
        else
        {
            Debug.LogWarning("TaskManager belum terhubung di inspector!");
        }
    }
}
