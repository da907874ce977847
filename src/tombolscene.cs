using UnityEngine;
using UnityEngine.SceneManagement;

public class tombolscene : MonoBehaviour
{
    [SerializeField] private string targetSceneName = "Main Menu"; // Nama scene yang akan dituju, bisa diatur di Inspector

    private void Update()
    {
        // Mendeteksi jika tombol Escape ditekan
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape triggers the same load as the button. Time.timeScale carries over unchanged
            // into the loaded scene.
            ChangeScene();
        }
    }

    // Fungsi yang akan dipanggil saat tombol ditekan
    public void ChangeScene()
    {
        // An empty name only logs a warning. The default target is "Main Menu".
        if (!string.IsNullOrEmpty(targetSceneName))
        {
            SceneManager.LoadScene(targetSceneName);
        }
        else
        {
            Debug.LogWarning("Nama scene belum diatur!");
        }
    }
}
