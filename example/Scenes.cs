// Scene game dibangun dalam kode sebagai pengganti file scene Unity: objek, tag dan field
// inspector diisi seperti di editor. Tidak ada logika game di sini.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

/// <summary>
/// Fills each scene by name with the objects and inspector values its scripts read.
/// </summary>
public static class Scenes
{
    // Setiap LoadScene membangun scene yang dibuka
    public static void Daftar()
    {
        // Assigning with = replaces any earlier handler, so calling Daftar again, as each test
        // does, still leaves exactly one handler.
        SceneManager.sceneLoaded = scene =>
        {
            // LoadScene destroys every object first, so SoundManager and StageManager are rebuilt
            // in every scene; a name outside the switch, such as "Arena 3" or "Tes", gets only
            // these two.
            Suara();
            new GameObject("StageManager").AddComponent<StageManager>();
            switch (scene.name)
            {
                case "Main Menu":
                    new GameObject("Menu").AddComponent<Transisi>();
                    break;
                case "LevelSelect":
                    LevelSelect();
                    break;
                case "Arena 1":
                    Arena1();
                    break;
                case "SArena2":
                    SArena2();
                    break;
                case "TUTORIALSCENE":
                    Tutorial();
                    break;
            }
        };
    }

    static void Suara()
    {
        var go = new GameObject("SoundManager");
        var suara = go.AddComponent<SoundManager>();
        suara.audioSource = go.AddComponent<AudioSource>();
        suara.suaraBenar = new AudioClip { name = "benar" };
        suara.suaraSalah = new AudioClip { name = "salah" };
        suara.suaraSambung = new AudioClip { name = "sambung" };
        suara.suaraTombol = new AudioClip { name = "tombol" };
    }

    static void LevelSelect()
    {
        new GameObject("Menu").AddComponent<Transisi>();
        new GameObject("Kembali").AddComponent<tombolscene>();
        var ui = new GameObject("StageUI").AddComponent<StageUI>();
        ui.stage2Button = new GameObject("Stage2Button").AddComponent<Button>();
        ui.stage3Button = new GameObject("Stage3Button").AddComponent<Button>();
        ui.stage1HighScoreText = Teks("Stage1HighScore");
        ui.stage2HighScoreText = Teks("Stage2HighScore");
        ui.stage3HighScoreText = Teks("Stage3HighScore");
        // Bintang1Level1 ... Bintang3Level3
        foreach (var field in typeof(StageUI).GetFields())
        {
            // Every public GameObject field of StageUI gets a new hidden object named after the
            // field, so the star objects start hidden and carry their field names; the Button and
            // TMP_Text fields fail the type check and keep the objects set above.
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(ui, Objek(field.Name, false));
            }
        }
    }

    static void Arena1()
    {
        // Target of three, matching the three bananas below; stage index 1 goes to StarsManager.
        ScoreManager(3, 1);
        // The popup is passed in as a prefab; the copies that appear during play are named
        // ReduceTimerAngka(Clone).
        new GameObject("TempatSortir").AddComponent<TempatSortir1>().reduceTimerAngka = Popup();
        Buah("Pisang", 3);
        Buah("Stoberi", 1);
    }

    static void SArena2()
    {
        // AddComponent runs Awake before tugasManager is assigned, so Awake cannot read that
        // field.
        new GameObject("Main").AddComponent<Main>().tugasManager = ScoreManager(3, 2);
        Kabel("Merah", new Color(1, 0, 0));
        Kabel("Biru", new Color(0, 0, 1));
        Kabel("Kuning", new Color(1, 1, 0));
    }

    static void Tutorial()
    {
        // Stage index 0 marks the tutorial; the target is again three.
        ScoreManager(3, 0);
        // CanvasIntro is created hidden here.
        new GameObject("TaskuTorial").AddComponent<TaskuTorial>().currentTutorialCanvas = Objek("CanvasIntro", false);
        var sortir = new GameObject("TempatSortir").AddComponent<tutorialsorting>();
        sortir.currentTutorialCanvas = Objek("CanvasSortir1", false);
        sortir.nextTutorialCanvas = Objek("CanvasSortir2", false);
        sortir.reduceTimerPopup = Popup();
        Buah("Pisang", 1);
        Buah("Stoberi", 1);
    }

    static GameObject Objek(string nama, bool aktif)
    {
        var go = new GameObject(nama);
        go.SetActive(aktif);
        return go;
    }

    static TMP_Text Teks(string nama)
    {
        return new GameObject(nama).AddComponent<TMP_Text>();
    }

    // Timer, skor, dan kanvas menang dengan bintangnya
    static TugasManager ScoreManager(int target, int stage)
    {
        var timer = new GameObject("Timer").AddComponent<GameTimer>();
        timer.timerText = Teks("TimerText");
        // The win canvas starts hidden; while inactive its components get neither Start nor
        // Update, and FindObjectOfType skips them.
        var kanvas = Objek("CanvasMenang", false);
        kanvas.AddComponent<VictoryCanvas>();
        // NextLevel is the scene NextLevelKe opens, here the level select.
        kanvas.AddComponent<Transisi>().NextLevel = "LevelSelect";
        var bintang = kanvas.AddComponent<StarsManager>();
        bintang.stars = new[] { Objek("Bintang1", false), Objek("Bintang2", false), Objek("Bintang3", false) };
        bintang._gameTimer = timer;
        bintang.currentStageIndex = stage;
        var skor = new GameObject("ScoreManager").AddComponent<TugasManager>();
        skor.scoreText = Teks("ScoreText");
        skor.TargetScore = target;
        skor.CanvasMenang = kanvas;
        skor.gameTimer = timer;
        return skor;
    }

    // Prefab angka "- 10"
    static GameObject Popup()
    {
        return Teks("ReduceTimerAngka").gameObject;
    }

    static void Buah(string tag, int jumlah)
    {
        for (int i = 1; i <= jumlah; i++)
        {
            // The tag is set in the initializer, before the Collider2D is added; names run from 1,
            // so Buah("Pisang", 3) gives Pisang1 to Pisang3, all tagged Pisang.
            new GameObject(tag + i) { tag = tag }.AddComponent<Collider2D>();
        }
    }

    static void Kabel(string warna, Color color)
    {
        var kabel = new GameObject("Kabel" + warna);
        kabel.AddComponent<Collider2D>();
        // Wire and socket get the same colour, which is what pairs them.
        kabel.AddComponent<PowerWireStats>().objectColor = color;
        var soket = new GameObject("Soket" + warna);
        var stats = soket.AddComponent<UnpowerWireStats>();
        stats.objectColor = color;
        // The powered lamp starts hidden and the unpowered lamp shown.
        stats.poweredLight = Objek("LampuNyala" + warna, false);
        stats.UnpoweredLight = Objek("LampuMati" + warna, true);
        // Added last, so the stats fields are already filled when its Awake runs.
        soket.AddComponent<UnpoweredWireBehaviour>();
    }
}
