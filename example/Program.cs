// Memainkan game seperti pemain di Unity: klik, tombol, serta buah dan kabel yang dijatuhkan.
// Semua nilai yang dicetak dihitung oleh skrip game di src/.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

// Sets the handler that fills each scene on load; it must come before the first LoadScene, or Main
// Menu would open with no objects.
Scenes.Daftar();
SceneManager.LoadScene("Main Menu");
// One 0.25 s frame runs Start on the new components before the first click.
Tunggu(0.25f);
Klik("Play", t => t.MenuKeSelectLevel());
LihatLevelSelect();

Klik("Level 1", t => t.Level1());
Lihat("TimerText", "ScoreText");
// Tunggu(5) runs twenty 0.25 s frames; at timeScale 1 the timer goes from 59.75 after the click's
// frame to 54.75, shown as 54.
Tunggu(5);
Lihat("TimerText");
Jatuhkan("Pisang1", "TempatSortir");
Lihat("ScoreText");
Jatuhkan("Stoberi1", "TempatSortir");
// Instantiate names the popup copy with a "(Clone)" suffix, which is the name looked up here.
Lihat("TimerText", "ReduceTimerAngka(Clone)");
Jatuhkan("Pisang2", "TempatSortir");
Jatuhkan("Pisang3", "TempatSortir");
Tunggu(0.25f);
LihatMenang();
// Klik finds the first active Transisi; in Arena 1 the only one sits on CanvasMenang, so Next
// works only once that canvas is shown.
Klik("Next", t => t.NextLevelKe());
LihatLevelSelect();

Klik("Level 2", t => t.Level2());
Tunggu(40);
Lihat("TimerText");
Jatuhkan("KabelMerah", "SoketBiru");
Tunggu(0.25f);
Lihat("ScoreText", "LampuNyalaBiru");
Lepas("KabelMerah", "SoketBiru");
Lihat("ScoreText");
Jatuhkan("KabelMerah", "SoketMerah");
Tunggu(0.25f);
Lihat("ScoreText", "LampuNyalaMerah");
Jatuhkan("KabelBiru", "SoketBiru");
Jatuhkan("KabelKuning", "SoketKuning");
Tunggu(0.25f);
LihatMenang();
Klik("Next", t => t.NextLevelKe());
LihatLevelSelect();
Debug.Log("> tekan Escape");
// The key counts only in the frame run by the next Tunggu; Engine.Frame clears it afterwards.
Engine.PressKey(KeyCode.Escape);
Tunggu(0.25f);

Klik("Tutorial", t => t.Tutorial());
Lihat("CanvasIntro", "CanvasSortir1");
Debug.Log("> tekan Space");
Engine.PressKey(KeyCode.Space);
Tunggu(0.25f);
Lihat("CanvasIntro", "TimerText");
Jatuhkan("Stoberi1", "TempatSortir");
Lihat("TimerText", "ReduceTimerAngka(Clone)", "Stoberi1");
Jatuhkan("Pisang1", "TempatSortir");
Lihat("ScoreText", "CanvasSortir1", "CanvasSortir2", "Pisang1");
Debug.Log("timeScale: " + Time.timeScale);

// Frame berjalan selama sekian detik
void Tunggu(float detik)
{
    // Frames advance in 0.25 s steps, so a length that is not a multiple rounds up: Tunggu(0.1f)
    // still runs one frame, Tunggu(0) none.
    for (float t = 0; t < detik; t += 0.25f)
    {
        Engine.Frame(0.25f);
    }
}

void Klik(string tombol, System.Action<Transisi> aksi)
{
    Debug.Log("> klik " + tombol);
    var transisi = Object.FindObjectOfType<Transisi>();
    transisi.SuaraTombol();
    aksi(transisi);
    Tunggu(0.25f);
}

// Event fisika Unity saat benda dijatuhkan ke tempatnya dan diangkat lagi
void Jatuhkan(string benda, string tempat)
{
    Debug.Log("> " + benda + " ke " + tempat);
    // Find only sees active objects, so a fruit that is gone or hidden makes this throw;
    // SendMessage calls the method on every component of the target that has it.
    GameObject.Find(tempat).SendMessage("OnTriggerEnter2D", GameObject.Find(benda).GetComponent<Collider2D>());
}

void Lepas(string benda, string tempat)
{
    Debug.Log("> " + benda + " diangkat dari " + tempat);
    GameObject.Find(tempat).SendMessage("OnTriggerExit2D", GameObject.Find(benda).GetComponent<Collider2D>());
}

// Teks yang tampil, atau apakah objek tampil
void Lihat(params string[] nama)
{
    Debug.Log("  " + string.Join(" | ", nama.Select(n =>
    {
        var go = GameObject.Find(n);
        // Hidden or missing objects print "tidak tampil"; objects without a TMP_Text print
        // "tampil".
        return n + ": " + (go == null ? "tidak tampil" : go.GetComponent<TMP_Text>()?.text ?? "tampil");
    })));
}

void LihatMenang()
{
    var skor = Object.FindObjectOfType<TugasManager>();
    var bintang = skor.CanvasMenang.GetComponent<StarsManager>().stars.Count(b => b.activeSelf);
    Debug.Log("  CanvasMenang: " + (skor.CanvasMenang.activeSelf ? "tampil" : "tidak tampil") + " | finalTime: " + skor.gameTimer.finalTime + " | bintang: " + bintang + " | timeScale: " + Time.timeScale);
}

void LihatLevelSelect()
{
    var ui = Object.FindObjectOfType<StageUI>();
    // Level 1 is always printed as open; the other rows follow whether their button object is
    // active.
    Debug.Log("  Level 1: terbuka" + Skor(ui.stage1HighScoreText, ui.Bintang1Level1, ui.Bintang2Level1, ui.Bintang3Level1));
    Debug.Log("  Level 2: " + Tombol(ui.stage2Button.gameObject) + Skor(ui.stage2HighScoreText, ui.Bintang1Level2, ui.Bintang2Level2, ui.Bintang3Level2));
    Debug.Log("  Level 3: " + Tombol(ui.stage3Button.gameObject) + Skor(ui.stage3HighScoreText, ui.Bintang1Level3, ui.Bintang2Level3, ui.Bintang3Level3));
}

string Tombol(GameObject tombol) => tombol.activeSelf ? "terbuka" : "terkunci";

string Skor(TMP_Text teks, params GameObject[] bintang)
{
    // A hidden high-score text yields an empty string, so levels without a saved score show no
    // score or stars.
    return teks.gameObject.activeSelf ? ", " + teks.text + ", bintang: " + bintang.Count(b => b.activeSelf) : "";
}
