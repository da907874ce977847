/*
 * Runs the game scripts through the stub engine with xUnit, checking what a player would see: TMP
 * texts, which objects Find can still see, Time.timeScale, PlayerPrefs-backed stage data and
 * console output. The constructor clears saved prefs, restores timeScale and resets the scene
 * handler, then loads "Tes", which destroys whatever the previous test left. Buka loads a scene
 * and runs one one-second frame so Start has run; Masuk and Keluar send the trigger messages a
 * drop or pickup would. Because engine and prefs state is static, tests must not run in parallel,
 * which the assembly attribute enforces.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using Xunit;

// Keadaan mesin bersifat statis
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Setiap tes membuka scene dari example/, seperti game memuatnya
public class GameTests
{
    static readonly string[] Warna = { "Merah", "Biru", "Kuning" };

    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1f;
        Scenes.Daftar();
        // "Tes" has no case in the scene builder, so only SoundManager and StageManager exist
        // until a test opens a real scene.
        SceneManager.LoadScene("Tes");
    }

    static void Buka(string scene)
    {
        SceneManager.LoadScene(scene);
        // At timeScale 1 this frame runs Start, setting the timer to 60, then one Update
        // subtracting 1, so the timer shows 59.
        Engine.Frame(1f);
    }

    static T Cari<T>() where T : UnityEngine.Object => UnityEngine.Object.FindObjectOfType<T>();

    static string Teks(string nama) => GameObject.Find(nama).GetComponent<TMP_Text>().text;

    static void Masuk(string benda, string tempat) =>
        GameObject.Find(tempat).SendMessage("OnTriggerEnter2D", GameObject.Find(benda).GetComponent<Collider2D>());

    static void Keluar(string benda, string tempat) =>
        GameObject.Find(tempat).SendMessage("OnTriggerExit2D", GameObject.Find(benda).GetComponent<Collider2D>());

    /// <summary>
    /// Only finds a StarsManager while the win canvas is active.
    /// </summary>
    static int Bintang() => Cari<StarsManager>().stars.Count(b => b.activeSelf);

    static string Scene() => SceneManager.GetActiveScene().name;

    // Apa yang dicetak ke konsol (suara, peringatan)
    static string Konsol(Action aksi)
    {
        var lama = Console.Out;
        var tulisan = new StringWriter();
        Console.SetOut(tulisan);
        try
        {
            aksi();
        }
        finally
        {
            // Restored in finally so a failing action does not leave later output captured.
            Console.SetOut(lama);
        }
        return tulisan.ToString();
    }

    [Fact]
    public void MenuButtonsOpenTheirScenesAndResumeTime()
    {
        Buka("Main Menu");
        var menu = Cari<Transisi>();
        Assert.Contains("Suara: tombol", Konsol(menu.SuaraTombol));
        Time.timeScale = 0f;
        menu.Tutorial();
        // Tutorial and NextLevelKe are expected to leave timeScale at 0, while every button in the
        // list below resets it to 1.
        Assert.Equal(("TUTORIALSCENE", 0f), (Scene(), Time.timeScale));
        menu.NextLevel = "SArena2";
        menu.NextLevelKe();
        Assert.Equal(("SArena2", 0f), (Scene(), Time.timeScale));
        // "Arena 3" has no case in the scene builder, so for that button only the scene change and
        // timeScale are checked.
        var tombol = new (Action, string)[] { (menu.Level1, "Arena 1"), (menu.Level2, "SArena2"), (menu.Level3, "Arena 3"), (menu.MenuKeSelectLevel, "LevelSelect"), (menu.StartKeMenu, "Main Menu") };
        foreach (var (klik, scene) in tombol)
        {
            Time.timeScale = 0f;
            klik();
            Assert.Equal((scene, 1f), (Scene(), Time.timeScale));
        }
        Assert.Contains("Application.Quit", Konsol(menu.ExitGame));
    }

    [Fact]
    public void EscapeGoesBackAndAnEmptySceneNameOnlyWarns()
    {
        Buka("LevelSelect");
        Engine.Frame();
        Assert.Equal("LevelSelect", Scene());
        Engine.PressKey(KeyCode.Escape);
        // The key is read during this frame's Update and cleared after it.
        Engine.Frame();
        Assert.Equal("Main Menu", Scene());
        var kembali = new GameObject("Kembali").AddComponent<tombolscene>();
        // The field is private, so reflection sets it to empty to reach the warning branch.
        typeof(tombolscene).GetField("targetSceneName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(kembali, "");
        Assert.Contains("Warning: Nama scene belum diatur!", Konsol(kembali.ChangeScene));
        Assert.Equal("Main Menu", Scene());
    }

    [Fact]
    public void LevelSelectShowsUnlockedStagesWithTheirScoreAndStars()
    {
        Buka("LevelSelect");
        var ui = Cari<StageUI>();
        Assert.False(ui.stage1HighScoreText.gameObject.activeSelf || ui.stage2Button.gameObject.activeSelf || ui.stage3Button.gameObject.activeSelf);
        // UnlockedStage goes from the default 1 to 2 and StageScore2 becomes 2; the test expects
        // that score and two stars on the Level 1 row.
        Cari<StageManager>().SaveStageData(2, 2); // Level 1 menang dengan 2 bintang
        Buka("LevelSelect");
        ui = Cari<StageUI>();
        Assert.Equal("Score: 2", ui.stage1HighScoreText.text);
        Assert.Equal(new[] { true, true, false }, new[] { ui.Bintang1Level1, ui.Bintang2Level1, ui.Bintang3Level1 }.Select(b => b.activeSelf));
        Assert.True(ui.stage2Button.gameObject.activeSelf);
        Assert.False(ui.stage3Button.gameObject.activeSelf);
    }

    [Fact]
    public void BananasScoreStrawberriesCostTimeAndTheTargetWins()
    {
        Buka("Arena 1");
        Assert.Contains("Suara: benar", Konsol(() => Masuk("Pisang1", "TempatSortir")));
        Assert.Equal("01", Teks("ScoreText"));
        Assert.Contains("Suara: salah", Konsol(() => Masuk("Stoberi1", "TempatSortir")));
        // 60 at Start, 59 after Buka's frame, minus 10 for the strawberry gives 49.
        Assert.Equal("49", Teks("TimerText"));
        Assert.Equal("- 10", Teks("ReduceTimerAngka(Clone)"));
        var skor = Cari<TugasManager>();
        Masuk("Pisang2", "TempatSortir");
        Assert.False(skor.CanvasMenang.activeSelf);
        Masuk("Pisang3", "TempatSortir");
        // The five-second frame after the win must not lower the time: finalTime and the text are
        // both expected to stay 49.
        Engine.Frame(5f);
        Assert.True(skor.CanvasMenang.activeSelf);
        Assert.Equal(49, skor.gameTimer.finalTime);
        Assert.Equal("49", Teks("TimerText"));
    }

    [Fact]
    public void TimerHoldsWhilePausedAndNeverGoesBelowZero()
    {
        Buka("Arena 1");
        Time.timeScale = 0f;
        // deltaTime is seconds times timeScale, so this frame subtracts nothing.
        Engine.Frame(5f);
        Assert.Equal("59", Teks("TimerText"));
        // 59 - 100 is clamped to 0 and stops the timer, so the next unpaused frame leaves it at 0.
        Cari<GameTimer>().ReduceTime(100);
        Assert.Equal("0", Teks("TimerText"));
        Time.timeScale = 1f;
        Engine.Frame(5f);
        Assert.Equal("0", Teks("TimerText"));
    }

    [Fact]
    public void VictoryPausesGivesStarsByTimeLeftAndKeepsEachLevelsBest()
    {
        Buka("Arena 1");
        foreach (var pisang in new[] { "Pisang1", "Pisang2", "Pisang3" })
        {
            Masuk(pisang, "TempatSortir");
        }
        Engine.Frame();
        // The three bananas land with 59 seconds left; the test expects 3 stars and a paused game.
        Assert.Equal((0f, 3), (Time.timeScale, Bintang()));
        Cari<Transisi>().Level2();
        // Level2 starts a new timer: Start sets 60 and this frame subtracts 41, so the wires
        // connect with 19 left, expected to earn 2 stars.
        Engine.Frame(41f);
        foreach (var warna in Warna)
        {
            Masuk("Kabel" + warna, "Soket" + warna);
        }
        Engine.Frame();
        Assert.Equal(2, Bintang());
        var stage = Cari<StageManager>();
        Assert.True(stage.IsStageUnlocked(3));
        Assert.False(stage.IsStageUnlocked(4));
        Cari<Transisi>().Level1();
        // The replay wins with 10 seconds left, expected to earn 1 star.
        Engine.Frame(50f);
        foreach (var pisang in new[] { "Pisang1", "Pisang2", "Pisang3" })
        {
            Masuk(pisang, "TempatSortir");
        }
        Engine.Frame();
        Assert.Equal(1, Bintang());
        // stage came from the SArena2 scene, destroyed since, but its methods only touch
        // PlayerPrefs; the test expects StageScore2 to keep the first run's 3 after the worse
        // replay, and StageScore3 to hold the wire level's 2.
        Assert.Equal((3, 2), (stage.GetStageScore(2), stage.GetStageScore(3)));
    }

    [Fact]
    public void WiresConnectOnlyToTheirColourAndAllConnectedWins()
    {
        Buka("SArena2");
        Masuk("KabelMerah", "SoketBiru");
        Keluar("KabelMerah", "SoketBiru");
        Engine.Frame();
        Assert.Equal("00", Teks("ScoreText"));
        Assert.Null(GameObject.Find("LampuNyalaBiru"));
        Assert.Contains("Suara: sambung", Konsol(() => Masuk("KabelMerah", "SoketMerah")));
        Engine.Frame();
        Assert.Equal("01", Teks("ScoreText"));
        Assert.NotNull(GameObject.Find("LampuNyalaMerah"));
        Keluar("KabelMerah", "SoketMerah");
        Engine.Frame();
        Assert.Equal("00", Teks("ScoreText"));
        Assert.Null(GameObject.Find("LampuNyalaMerah"));
        var skor = Cari<TugasManager>();
        foreach (var warna in Warna)
        {
            Masuk("Kabel" + warna, "Soket" + warna);
        }
        // Checked without running a frame: the win is expected directly from the trigger calls.
        Assert.True(skor.CanvasMenang.activeSelf);
        // finalTime is expected to match the number shown when the last wire connects.
        Assert.Equal(Teks("TimerText"), skor.gameTimer.finalTime.ToString());
    }

    [Fact]
    public void SortingTutorialRightItemScoresAndPausesWrongItemCostsTime()
    {
        Buka("TUTORIALSCENE");
        Assert.Null(GameObject.Find("CanvasSortir2"));
        Masuk("Stoberi1", "TempatSortir");
        Assert.Equal("49", Teks("TimerText"));
        Assert.Equal("- 10", Teks("ReduceTimerAngka(Clone)"));
        // Sorted items are expected to disappear, whether wrong or right.
        Assert.Null(GameObject.Find("Stoberi1"));
        Masuk("Pisang1", "TempatSortir");
        Assert.Equal("01", Teks("ScoreText"));
        Assert.Null(GameObject.Find("Pisang1"));
        Assert.Null(GameObject.Find("CanvasSortir1"));
        Assert.NotNull(GameObject.Find("CanvasSortir2"));
        // The correct item is expected to swap the tutorial canvases and pause the game.
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void TutorialIntroHidesOnClickAndAddPisangResumesAtItsTarget()
    {
        // Paused before loading, so the check shows the click itself resumes time.
        Time.timeScale = 0f;
        Buka("TUTORIALSCENE");
        Assert.NotNull(GameObject.Find("CanvasIntro"));
        Engine.Click();
        Engine.Frame();
        Assert.Null(GameObject.Find("CanvasIntro"));
        Assert.Equal(1f, Time.timeScale);
        Time.timeScale = 0f;
        Buka("TUTORIALSCENE");
        var intro = Cari<TaskuTorial>();
        // The scene's target score is 3; the game is expected to stay paused after two calls and
        // resume on the third.
        intro.AddPisang();
        intro.AddPisang();
        Assert.Equal(0f, Time.timeScale);
        intro.AddPisang();
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TaskPanelsShowAndHideAndUnwiredOnesOnlyWarn()
    {
        // Built directly in the Tes scene rather than through the scene builder.
        var tugas = new GameObject("Tugas").AddComponent<Task>();
        tugas.taskUI = new GameObject("TaskUI");
        tugas.HideTask();
        var objekTugas = new GameObject("ObjekTugas");
        objekTugas.AddComponent<TaskUI>().taskManager = tugas;
        var tombol = new GameObject("TombolTugas").AddComponent<TaskButton>();
        tombol.imageUI = new GameObject("GambarUI");
        var panel = new GameObject("Panel").AddComponent<taskpanel>();
        panel.taskPanel = new GameObject("PanelUI");
        panel.taskImage = new GameObject("GambarTugas");
        // Runs Start on the new components, which is expected to hide both panel objects.
        Engine.Frame();
        Assert.False(panel.taskPanel.activeSelf || panel.taskImage.activeSelf);
        panel.ShowTaskPanel();
        Assert.True(panel.taskPanel.activeSelf && panel.taskImage.activeSelf);
        // Simulates a mouse click on the object whose TaskUI points at tugas.
        objekTugas.SendMessage("OnMouseDown");
        Assert.True(tugas.taskUI.activeSelf);
        tugas.HideTask();
        Assert.False(tugas.taskUI.activeSelf);
        tombol.ShowImageAndPauseGame();
        Assert.Equal((true, 0f), (tombol.imageUI.activeSelf, Time.timeScale));
        Time.timeScale = 1f;
        // Components with no references assigned; each unwired call is expected to warn rather
        // than throw.
        var kosong = new GameObject("Kosong");
        var peringatan = Konsol(() =>
        {
            kosong.AddComponent<TaskUI>();
            kosong.SendMessage("OnMouseDown");
            kosong.AddComponent<Task>().ShowTask();
            kosong.AddComponent<TaskButton>().ShowImageAndPauseGame();
        });
        // Splitting on the marker gives one more piece than there are warnings, so three warnings
        // give four pieces.
        Assert.Equal(3, peringatan.Split("Warning:").Length - 1);
        // The unwired button must not pause the game.
        Assert.Equal(1f, Time.timeScale);
    }
}
