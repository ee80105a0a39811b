/*
 * Drives the game the way the console start does. Each test loads a scene by name and runs its
 * first frame, taps bound methods through Program.Command or runs frames directly, then checks
 * scene objects, script fields and PlayerPrefs. The constructor runs before each test and resets
 * the static state that outlives a scene: stored settings, each button class's shared pode, the
 * quit flag and the scene builders. Drop places copies of the round's note prefabs by hand, and
 * Play taps lane buttons through reflection as a player would, so hits, misses and round ends can
 * be steered frame by frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the start's scenes: load a scene by name, tap the bound methods as the
/// start does, run frames, read the scene's objects and PlayerPrefs.
/// </summary>
public class GameTests
{
    /// <summary>
    /// The order matches lanes 0 to 5 and Scenes.NoteTags, and Scenes names each button object
    /// after its type, so Play can look each one up by these names.
    /// </summary>
    static readonly string[] Buttons = { "butverde", "butvermelho", "butazul", "butamarelo", "butlaranja", "butrosa" };

    /// <summary>
    /// xUnit makes a new instance for each test, so this runs before every test; without resetting
    /// pode, a hit window left open by one test would make Play skip taps in the next.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        butverde.pode = butvermelho.pode = butazul.pode = butamarelo.pode = butlaranja.pode = butrosa.pode = 0;
        Engine.Quitting = false;
        Scenes.Register();
    }

    /// <summary>
    /// Like the start, runs the new scene's first frame at once, so each behaviour's Start has run
    /// before the test reads the scene.
    /// </summary>
    static void Load(string scene)
    {
        Engine.Load(scene);
        Engine.Frame();
    }

    /// <summary>
    /// Program.Command returns null on success, so a SCRIPT.METHOD with no matching method fails
    /// the test here instead of passing silently.
    /// </summary>
    static void Tap(string command) => Assert.Null(Program.Command(command));

    /// <summary>
    /// Searches every object, active or not, so tests can check that a panel is switched off; First
    /// throws if no object has that name.
    /// </summary>
    static GameObject Obj(string name) => Engine.Objects.First(o => o.name == name);

    static string Text(string name) => Obj(name).GetComponent<Text>().text;

    static T Script<T>() where T : MonoBehaviour => Engine.Objects.Select(o => o.GetComponent<T>()).First(s => s != null);

    /// <summary>
    /// Prefabs are taken out of Engine.Objects, so only dropped or spawned copies, which keep their
    /// colour tag, are counted.
    /// </summary>
    static List<GameObject> Notes() => Engine.Objects.Where(o => Scenes.NoteTags.Contains(o.tag)).ToList();

    /// <summary>Drops a copy of the lane's note prefab at that height, as the round spawns one.</summary>
    static void Drop(int lane, float height)
    {
        var round = Script<gerenciador_dance>();
        // The index follows lane order, from 0 for verde up to 5 for rosa.
        var prefab = new[] { round.verde, round.vermelho, round.azul, round.amarelo, round.laranja, round.rosa }[lane];
        // Notes are 50 by 50 and buttons 80 by 100 at height 0, so Overlap sees a note in its
        // button's zone while its height is within 75 of 0; a note dropped at 150 starts outside
        // it. Lanes are 100 apart, and 100 * 2 is not below 50 + 80, so a note never touches a
        // neighbouring lane's button.
        UnityEngine.Object.Instantiate(prefab, new Vector3(lane * 100, height, 0), Quaternion.identity);
    }

    /// <summary>
    /// Plays as a player would: each frame, taps every lane button whose zone holds a note of its
    /// colour, until the round ends, the condition holds or the time is up.
    /// </summary>
    static void Play(float seconds, Func<bool> until = null)
    {
        // Runs about seconds / 0.02 frames, 50 for one second, and stops once the scene leaves
        // gameplay, because the button objects that Obj looks up are gone after a load.
        for (var frames = seconds / Engine.FrameTime; frames > 0 && Engine.Scene == "gameplay" && !(until?.Invoke() ?? false); frames--)
        {
            foreach (var button in Buttons.Select(b => Obj(b).GetComponent<MonoBehaviour>()).ToList())
            {
                var type = button.GetType();
                // Reads the button's teste_ field, which the button sets to 2 while a note of its
                // colour is in its zone.
                var inZone = (int)type.GetFields().First(f => f.Name.StartsWith("teste_")).GetValue(button) == 2;
                // pode is static, shared by every instance of that button class, and reset 0.3 s
                // after a hit; while it is 2 the lane is not tapped again.
                if (inZone && (int)type.GetField("pode").GetValue(null) != 2) type.GetMethod("chamar").Invoke(button, null);
            }
            Engine.Frame();
        }
    }

    static void Run(float seconds)
    {
        // Frames with no taps at all, so falling notes go on to the miss zone.
        for (var frames = seconds / Engine.FrameTime; frames > 0; frames--) Engine.Frame();
    }

    [Fact]
    public void Home_PlayOpensMenu_BackQuits()
    {
        Load("Home");
        // Tap runs one frame, and Engine.Frame loads a requested scene at its end, so the scene
        // has already changed when the assert runs.
        Tap("chamar1.chamar_load");
        Assert.Equal("Menu", Engine.Scene);
        Load("Home");
        // back holds Escape for that one frame only.
        Tap("back");
        Assert.True(Engine.Quitting);
    }

    [Fact]
    public void Menu_DancerPanelStepsToNextDancer()
    {
        Load("Menu");
        Tap("ger_loja.chamarmusic");
        Tap("ger_loja.chamardancer");
        Assert.True(Obj("dancer").active && Obj("hero").active);
        Assert.False(Obj("music").active);
        Tap("ger_loja.NextPersona");
        Assert.Equal("XiaoYao", Text("name1"));
        Assert.True(Obj("PersonaIcon2").active);
        Assert.False(Obj("PersonaIcon1").active);
        Assert.Equal(2, PlayerPrefs.GetInt("persona"));
    }

    [Fact]
    public void Menu_DancerStopsAtOneAndThree()
    {
        Load("Menu");
        // Three steps up from the start and three down again: the asserts expect persona to stop
        // at 3 and at 1 rather than go past them.
        for (var i = 0; i < 3; i++) Tap("ger_loja.NextPersona");
        Assert.Equal(3, PlayerPrefs.GetInt("persona"));
        Assert.Equal("CanCan", Text("name1"));
        for (var i = 0; i < 3; i++) Tap("ger_loja.PreviousPersona");
        Assert.Equal(1, PlayerPrefs.GetInt("persona"));
        Assert.Equal("YangChan", Text("name1"));
    }

    [Fact]
    public void Menu_SongPanelSelectsSongAndShowsItsStats()
    {
        // These values are stored before the load so the song panel finds them; the keys end in 3
        // to match music3.
        PlayerPrefs.SetInt("high_ama3", 42);
        PlayerPrefs.SetInt("pop_exp3", 640);
        Load("Menu");
        Tap("ger_loja.chamarmusic");
        Assert.True(Obj("music").active);
        Assert.False(Obj("dancer").active);
        Tap("ger_loja.music3");
        Assert.Equal(3, PlayerPrefs.GetInt("music"));
        Assert.Equal("选", Text("OptionLabel3"));
        Assert.Equal("选择", Text("OptionLabel1"));
        Assert.Equal("音乐 3", Text("music_name"));
        Assert.True(Obj("MusicIcon3").active);
        Assert.False(Obj("MusicIcon1").active);
        Assert.Equal("42", Text("high_ama"));
        Assert.Equal("640", Text("pop_exp"));
    }

    [Fact]
    public void Menu_LockedSongShowsItsHintAndKeepsTheSelection()
    {
        Load("Menu");
        Tap("ger_loja.music2");
        // Sets the field after Start has run, so music5 finds song 5 locked whatever PlayerPrefs
        // hold.
        Script<ger_loja>().block5 = 0;
        Tap("ger_loja.music5");
        Assert.Equal(2, PlayerPrefs.GetInt("music"));
        Assert.False(Obj("music_name").active);
        Assert.Equal("Unblocks 650 popularity", Text("music_name2"));
        Assert.Equal("Normal Level - Music 4", Text("nivel_mus2"));
        Assert.Equal("Blocked", Text("OptionLabel5"));
        Assert.True(Obj("MusicIcon2").active);
    }

    [Fact]
    public void Menu_DifficultySetsLevelLabelAndColour()
    {
        Load("Menu");
        Tap("ger_loja.SetDifficulty3");
        Assert.Equal("高级", Text("nivel_mus"));
        Assert.Equal(Color.magenta, Obj("nivel_mus").GetComponent<Text>().color);
        Assert.Equal(3, PlayerPrefs.GetInt("dificuldade"));
    }

    [Fact]
    public void Menu_Star1StartsRoundWithTheChoices_BackReturnsHome()
    {
        Load("Menu");
        Tap("ger_loja.music4");
        Tap("ger_loja.SetDifficulty2");
        Tap("ger_loja.NextPersona");
        Tap("ger_loja.star1");
        Assert.Equal("gameplay", Engine.Scene);
        // The tap ran the frame that loaded gameplay but not gameplay's own first frame, so Start
        // has not run yet; this frame runs it before the round's fields are read.
        Engine.Frame();
        var round = Script<gerenciador_dance>();
        Assert.Equal((4, 2, 2), (round.music, round.dificuldade, round.persona));
        Assert.Contains(Engine.Objects, o => o.name == "musica4(Clone)");
        Assert.True(Obj("char2").active);
        Assert.False(Obj("char1").active);
        Load("Menu");
        Tap("back");
        Assert.Equal("Home", Engine.Scene);
    }

    [Fact]
    public void Round_CountsDownDancesSpawnsFallingNotesAndSpeedsUp()
    {
        PlayerPrefs.SetInt("music", 1);
        PlayerPrefs.SetInt("dificuldade", 1);
        PlayerPrefs.SetInt("persona", 3);
        Load("gameplay");
        var round = Script<gerenciador_dance>();
        Assert.Equal("2 : 4", Text("min"));
        Assert.Equal(1000, Obj("lifeok").GetComponent<Slider>().value);
        Assert.Equal(40, Obj("mainSlider").GetComponent<Slider>().value);
        Assert.Equal("idle", Obj("char3").GetComponent<Animation>().playing);
        Run(1.5f);
        Assert.True(Obj("cont1").active);
        Run(2.6f);
        Assert.True(Obj("GoIndicator").active);
        Assert.Contains("aplauso", Engine.Played);
        Run(1.2f);
        Assert.True(Obj("luz").active);
        Assert.Equal("idle_dance", Obj("char3").GetComponent<Animation>().playing);
        var lanes = new HashSet<string>();
        var fell = false;
        // Records every lane colour seen and whether any note got below 600, that is 100 under its
        // spawn height of 700.
        void Watch()
        {
            foreach (var note in Notes())
            {
                lanes.Add(note.tag);
                fell |= note.transform.position.y < 600;
            }
        }
        Play(100, () => { Watch(); return round.acelerator == 31; });
        Assert.Equal(321, gerenciador_dance.veloz);
        Assert.True(Obj("BeatMarker1").active);
        Assert.InRange(round.speed_passe, 0.4f, 0.7f);
        Assert.StartsWith("1 : ", Text("min"));
        Play(100, () => { Watch(); return lanes.Count == 4; });
        // Only the four lanes that have ref_ spawn points are expected to have spawned notes.
        Assert.Equal(new[] { "amarelo", "azul", "verde", "vermelho" }, lanes.OrderBy(l => l));
        Assert.True(fell);
    }

    [Fact]
    public void Hit_ScoresInEachLane_TapWithNoNoteCostsLife()
    {
        Load("gameplay");
        // Heights 150, 250, 350 and 450 put each note a different distance from its zone, so the
        // four hits come in different frames.
        for (var lane = 0; lane < 4; lane++) Drop(lane, 150 + lane * 100);
        Play(1, () => Notes().Count == 0);
        // Four hits at 2 each.
        Assert.Equal(8, PlayerPrefs.GetInt("score"));
        Assert.Equal(4, PlayerPrefs.GetInt("combo"));
        Assert.Equal(36, PlayerPrefs.GetFloat("especial"));
        Assert.Equal(1000, PlayerPrefs.GetInt("life"));
        // Two lanes hit in the same physics step both count.
        Drop(0, 150);
        Drop(1, 150);
        Play(1, () => Notes().Count == 0);
        // 8 plus 2 for each of the two hits; combo goes from 4 to 6.
        Assert.Equal(12, PlayerPrefs.GetInt("score"));
        Assert.Equal(6, PlayerPrefs.GetInt("combo"));
        // Lets every Update run once more, so butamarelo's life field holds the stored 1000 before
        // the empty tap.
        Engine.Frame();
        Tap("butamarelo.chamar");
        // A tap with no note in its zone takes 10 from life in butamarelo.chamar.
        Assert.Equal(990, PlayerPrefs.GetInt("life"));
    }

    [Fact]
    public void Hit_CountsOnlyWhileTheTapsWindowIsOpen()
    {
        Load("gameplay");
        Drop(0, 150);
        // This second note is never tapped: the single tap scores 2, and the test expects this
        // note to reach the miss zone and cost 80, as in the miss test.
        Drop(0, 600);
        var button = Script<butverde>();
        while (button.teste_verde != 2) Engine.Frame();
        Tap("butverde.chamar");
        Run(2);
        Assert.Equal(2, PlayerPrefs.GetInt("score"));
        Assert.Equal(920, PlayerPrefs.GetInt("life"));
    }

    [Fact]
    public void Miss_CostsLifeEndsComboRaisesGaugeAndDancerFallsBackToIdleDance()
    {
        PlayerPrefs.SetInt("persona", 1);
        Load("gameplay");
        PlayerPrefs.SetInt("combo", 5);
        // For a 50-high note, Overlap puts the miss zone at heights -425 to -175 and x from -125
        // to 625, so every lane ends in it; a note dropped at -150 starts 25 above it.
        Drop(0, -150);
        Run(0.2f);
        Assert.Empty(Notes());
        Assert.Equal(920, PlayerPrefs.GetInt("life"));
        Assert.Equal(0, PlayerPrefs.GetInt("combo"));
        Assert.Equal(41, PlayerPrefs.GetFloat("especial"));
        Assert.Equal("idle_dance", Obj("char1").GetComponent<Animation>().playing);
    }

    [Fact]
    public void OrangeAndPinkLanes_ScoreOnATap_TapWithNoNoteCostsNothing()
    {
        Load("gameplay");
        // The asserts expect neither of these empty taps to cost life, unlike a tap in the amarelo
        // lane.
        Tap("butlaranja.chamar");
        Tap("butrosa.chamar");
        Assert.Equal(1000, PlayerPrefs.GetInt("life"));
        Drop(4, 150);
        Drop(5, 250);
        Play(2, () => Notes().Count == 0);
        // 2 for each of the two hits.
        Assert.Equal(4, PlayerPrefs.GetInt("score"));
    }

    [Fact]
    public void ComboBannerFromTenHits_MagicGivesLifeAndScoreFiveSecondsLater()
    {
        Load("gameplay");
        // The next hit makes the combo 10.
        PlayerPrefs.SetInt("combo", 9);
        PlayerPrefs.SetFloat("especial", 2);
        Engine.Frame();
        Assert.False(Obj("apcombo").active);
        Drop(0, 150);
        Play(1, () => Notes().Count == 0);
        Assert.True(Obj("apcombo").active);
        Assert.True(Obj("magic").active);
        Run(5.1f);
        Assert.False(Obj("magic").active);
        Assert.Equal(1050, PlayerPrefs.GetInt("life"));
        // The hit's 2 plus 100 from the magic, with 50 added to life.
        Assert.Equal(102, PlayerPrefs.GetInt("score"));
    }

    [Fact]
    public void RoundEnd_LifeAtZeroOpensGameover_WhichShowsTheSongsBest()
    {
        PlayerPrefs.SetInt("music", 3);
        PlayerPrefs.SetInt("dificuldade", 2);
        Load("gameplay");
        Drop(0, 150);
        Play(1, () => Notes().Count == 0);
        // After one hit scored 2, life drops to 10, so a single empty tap brings it to 0.
        PlayerPrefs.SetInt("life", 10);
        // Lets the button's Update copy the stored life into its field, which chamar subtracts
        // from.
        Engine.Frame();
        Tap("butverde.chamar");
        // Gives the round time to see life at 0 and load gameover.
        Run(6);
        Assert.Equal("gameover", Engine.Scene);
        Assert.Equal(0, PlayerPrefs.GetInt("pop_med3"));
        // The round's score of 2 is stored as high_med3 and shown on the screen.
        Assert.Equal(2, PlayerPrefs.GetInt("high_med3"));
        Assert.Equal("2", Text("high"));
    }

    [Fact]
    public void RoundEnd_TimerOpensGameover2AndUnlocksTheNextSong_SairokReturnsToMenu()
    {
        PlayerPrefs.SetInt("music", 1);
        PlayerPrefs.SetInt("dificuldade", 1);
        Load("gameplay");
        // Plays the whole round, hitting every note; the loop ends when the timer loads gameover2.
        Play(140);
        Assert.Equal("gameover2", Engine.Scene);
        Assert.True(PlayerPrefs.GetInt("pop_ama1") > 500);
        // Finishing song 1 unlocks song 2.
        Assert.Equal(2, PlayerPrefs.GetInt("block2"));
        Load("gameplay");
        Tap("gerenciador_dance.sairok");
        Assert.Equal("Menu", Engine.Scene);
    }

    [Fact]
    public void UnlockAtTimerEnd_NeedsTheSongsDifficulty()
    {
        foreach (var (level, block) in new[] { (1, 0), (2, 2) })
        {
            // The constructor runs once per test, so each pass clears PlayerPrefs itself.
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetInt("music", 3);
            PlayerPrefs.SetInt("dificuldade", level);
            Load("gameplay");
            // Runs past the countdown, so the round's timer is running.
            Play(5.5f);
            var round = Script<gerenciador_dance>();
            (round.minutes, round.seconds) = (0, 1);
            // The timer was cut to one second, so three seconds reach its end.
            Play(3);
            Assert.Equal("gameover2", Engine.Scene);
            // Level 1 leaves song 4 locked at 0; level 2 unlocks it.
            Assert.Equal(block, PlayerPrefs.GetInt("block4"));
        }
    }

    [Fact]
    public void GameOverScreen_ShowsScoreAndPopularity_PlaysAgainOrReturnsToMenu()
    {
        // Stored before the load so the screen shows them after its first frame.
        PlayerPrefs.SetInt("score", 30);
        PlayerPrefs.SetInt("life", 700);
        Load("gameover");
        Assert.Equal("30", Text("ScoreText"));
        Assert.Equal("700", Text("pop"));
        Tap("ger_over.gameplay");
        Assert.Equal("gameplay", Engine.Scene);
        Load("gameover2");
        Tap("ger_over.Menu");
        Assert.Equal("Menu", Engine.Scene);
        Load("gameover");
        // From gameover, back leads to Menu, not Home.
        Tap("back");
        Assert.Equal("Menu", Engine.Scene);
    }
}
