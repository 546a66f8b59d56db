/*
 * Drives the game's scenes through Host.Run, using the same commands a player types, and checks
 * the results by object name in Host.named, by scene name, by rigidbody state and by values saved
 * with PlayerPrefs. Every test class derives from GameTest, whose constructor gives each test an
 * empty saved-values file, releases every key and restarts the host in the menu. Engine, Input,
 * PlayerPrefs and Host keep static state, so parallel runs are turned off. Each command runs one
 * frame, except wait, which runs its seconds at 0.02 s a frame.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The game's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game in the menu, as the program does, with its own saved values.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        // GetTempFileName creates an empty file, and setting path drops the cached values, so
        // every key reads 0 until the test saves it.
        PlayerPrefs.path = Path.GetTempFileName();
        // Input's key sets are static, so a key held in an earlier test would otherwise stay held.
        foreach (var key in new[] { "a", "d", "space", "r", "escape" }) Input.Release(key);
        Host.Start();
    }

    protected static void Run(params string[] commands)
    {
        foreach (var command in commands) Host.Run(command);
    }

    /// <summary>
    /// Throws KeyNotFoundException when the current scene has no object of that name.
    /// </summary>
    protected static GameObject Obj(string name) => Host.named[name];
    protected static bool Shown(string name) => Host.named[name].activeSelf;
    /// <summary>
    /// Null when the scene has no such component, which the checks after deletions use.
    /// </summary>
    protected static T Script<T>() where T : Component => (T)Host.Find(typeof(T));
    protected static string Scene => SceneManager.GetActiveScene().name;
    /// <summary>
    /// Valid only in level scenes, where Build names the player Cube.
    /// </summary>
    protected static Rigidbody Player => Obj("Cube").GetComponent<Rigidbody>();
    protected static Rigidbody BodyOf(string name) => Obj(name).GetComponent<Rigidbody>();
    /// <summary>
    /// Written to the file at once, so the game sees the value on its next read.
    /// </summary>
    protected static void Save(string key, float value) => PlayerPrefs.SetFloat(key, value);
    protected static float Saved(string key) => PlayerPrefs.GetFloat(key);
}

public class MenuTests : GameTest
{
    [Fact]
    public void MainMenuOpensAndClosesItsPanelsPlaysAndQuits()
    {
        Run("click menuscript levelSelect");
        Assert.True(Shown("lvlselect"));
        Assert.False(Shown("menu"));
        Run("click lvlselectmenuscript backbutton", "click menuscript cubec");
        Assert.False(Shown("lvlselect"));
        Assert.True(Shown("changecubes"));
        Run("click changecube backbutton", "click menuscript codes");
        Assert.False(Shown("changecubes"));
        Assert.True(Shown("codesPanel"));
        Run("click codes back");
        Assert.False(Shown("codesPanel"));
        Assert.True(Shown("menu"));

        // The frame that Run adds after the click builds Level 01.
        Run("click menuscript playb");
        Assert.Equal("Level 01", Scene);
        Run("load menu", "click menuscript quitButton");
        // quitting has no reset, so it stays true for the rest of the run; only Host.Main's loop
        // reads it.
        Assert.True(Application.quitting);
    }

    [Fact]
    public void LevelSelectLocksFollowSavedFlagsAndCoverTheirButtons()
    {
        // Odd levels are saved as passed (1) and even ones as 0.
        for (var n = 1; n <= 11; n++) Save("lvl" + n + "passed", n % 2);
        Run("click menuscript levelSelect");
        // Level n+1 is locked exactly when level n is saved as 0: lvl2passed is 0, so lockerlvl3
        // is shown, while lvl1passed is 1, so lockerlvl2 is hidden.
        for (var n = 1; n <= 11; n++) Assert.Equal(n % 2 == 0, Shown("lockerlvl" + (n + 1)));

        Run("click lvlselectmenuscript page2");
        Assert.True(Shown("lvlselect2"));
        Assert.False(Shown("lvlselect"));
        Run("click lvlselectmenuscript page3");
        Assert.True(Shown("lvlselect3"));
        Assert.False(Shown("lvlselect2"));
        Run("click lvlselectmenuscript page1");
        Assert.True(Shown("lvlselect"));

        // Host's Click refuses level3 because lockerlvl3 is shown, so the scene stays menu.
        Run("click lvlselectmenuscript level3");
        Assert.Equal("menu", Scene);
        Run("click lvlselectmenuscript level2");
        Assert.Equal("Level 02", Scene);
    }

    [Fact]
    public void PickedSkinIsWornInTheNextLevelAndUnlocksShowTheirButtons()
    {
        // The extra frame lets the new level run once before the skin is read.
        Run("click changecube wood", "click menuscript playb", "wait 0.02");
        Assert.Equal("woodm", Obj("Cube").GetComponent<MeshRenderer>().material.name);

        Run("load menu", "wait 0.02");
        Assert.False(Obj("woodb").GetComponent<Button>().interactable);
        Assert.False(Shown("secretbutton"));
        Save("after3lvl", 1);
        Save("dirt", 1);
        // One frame is enough for the menu to pick up values saved while it is running.
        Run("wait 0.02");
        Assert.True(Obj("woodb").GetComponent<Button>().interactable);
        Assert.True(Shown("dirtb"));
        Assert.True(Shown("secretbutton"));
        Run("click changecube secretButton");
        Assert.True(Shown("secretCubesPanel"));
        Assert.False(Shown("changecubes"));
    }

    [Fact]
    public void ResetQuestionClearsEverySavedKeyOnYesOnly()
    {
        // Sets up saved keys through the game itself: the code check saves lvl11passed among
        // others, and blue saves color as 1.
        Run("type twojastaratokoparaatwojstaryjaodpala", "click codes check", "click changecube blue", "click changecube resetUnlocks");
        Assert.True(Shown("resetQuestion"));
        Run("click resetQuestion no");
        Assert.False(Shown("resetQuestion"));
        Assert.Equal(1, Saved("lvl11passed"));

        Run("click changecube resetUnlocks", "click resetQuestion yes");
        Assert.False(Shown("resetQuestion"));
        // Yes keeps color and zeroes every other saved key instead of removing it, so each
        // remaining line ends in "=0".
        Assert.Equal(1, Saved("color"));
        Assert.All(File.ReadAllLines(PlayerPrefs.path).Where(line => !line.StartsWith("color=")), line => Assert.EndsWith("=0", line));
    }

    [Fact]
    public void CodesUnlockOpenPromptsLoadTheSecretLevelOrSayWhy()
    {
        // A code unlocks through a prompt, and only afterUnlocking saves the unlock; checking the
        // same code again shows already.
        Run("type sex", "click codes check");
        Assert.True(Shown("unlockPinkWool"));
        Run("click afterunlock afterUnlocking");
        Assert.False(Shown("unlockPinkWool"));
        Assert.Equal(1, Saved("pinkwool"));
        Run("click codes check");
        Assert.True(Shown("already"));
        Run("click delete off3");
        Assert.False(Shown("already"));

        Run("type wrong", "click codes check");
        Assert.True(Shown("incorrect"));
        // "type" with no text clears the field, so an empty entry is also incorrect.
        Run("click delete off2", "type", "click codes check");
        Assert.True(Shown("incorrect"));
        Run("click delete off2");
        Assert.False(Shown("incorrect"));

        Run("type twojastaratokoparaatwojstaryjaodpala", "click codes check");
        Assert.True(Shown("correct"));
        Assert.Equal(1, Saved("lvl9passed"));
        Assert.Equal(1, Saved("ice"));
        Run("click delete off");
        Assert.False(Shown("correct"));

        // mmm must be 0 for tsp to open the secret level; once tsp has saved it as 1, the menu
        // shows already instead.
        Save("mmm", 0);
        Run("type tsp", "click codes check");
        Assert.Equal("secretLevel", Scene);
        Assert.Equal(1, Saved("mmm"));
        Run("load menu", "type tsp", "click codes check");
        Assert.Equal("menu", Scene);
        Assert.True(Shown("already"));
    }
}

public class LevelTests : GameTest
{
    [Fact]
    public void PlayerRunsForwardIsSteeredAndFollowed()
    {
        // 50 frames of running move the player forward past z 1.
        Run("load Level 01", "wait 1");
        Assert.True(Player.position.z > 1);
        Run("press d");
        Assert.True(Player.velocity.x > 0);
        Run("press a", "press a");
        Assert.True(Player.velocity.x < 0);
        var sideways = Player.velocity.x;
        Run("click touch RightArrow", "click touch UnPressed");
        // RightArrow then UnPressed adds exactly 10 to the sideways speed, to 3 decimal places,
        // and LeftArrow then UnPressed takes the same 10 away.
        Assert.Equal(sideways + 10, Player.velocity.x, 3);
        Run("click touch LeftArrow", "click touch UnPressed");
        Assert.Equal(sideways, Player.velocity.x, 3);

        // The camera follows z exactly, and the score text is z rounded to a whole number.
        Assert.Equal(Player.position.z, Obj("Camera").transform.position.z);
        Assert.Equal(Player.position.z.ToString("0"), Obj("scoretext").GetComponent<Text>().text);
    }

    [Fact]
    public void GroundJumpSuperjumpAndBallJumpFollowTheirRules()
    {
        // Holding space for 10 frames does not lift the player before the hint trigger, and Ground
        // keeps y at exactly 1.
        Run("load Level 01", "hold space", "wait 0.2");
        Assert.Equal(1, Player.position.y);
        Run("enter hint", "wait 0.2");
        Assert.True(Shown("h"));
        Assert.True(Player.position.y > 1);
        // After landing, the Jump button held for 0.2 s still jumps.
        Run("release space", "wait 2", "click touch Jump", "wait 0.2", "click touch UnPressedJump");
        Assert.True(Player.position.y > 1);

        // In Level 02, space alone gives less than 1 of upward speed; after the powerup trigger,
        // one press gives more than 25.
        Run("load Level 02", "press space");
        Assert.True(Player.velocity.y < 1);
        Run("enter powerup", "press space");
        Assert.True(Player.velocity.y > 25);
        // superJump works 3 s after canJumpT2 but no longer 3 s later, when space alone also stays
        // below 1.
        Run("enter canJumpT2", "wait 3", "click touch superJump");
        Assert.True(Player.velocity.y > 25);
        Run("wait 3", "click touch superJump", "press space");
        Assert.True(Player.velocity.y < 1);
        Run("load Level 05", "enter canJumpT");
        // superjump is a static field, so its value carries into later scenes and tests.
        Assert.Equal(1, PlayerMovement.superjump);

        Run("load Level 10", "wait 0.02");
        Assert.Equal("sphere", Obj("Cube").GetComponent<MeshFilter>().mesh.name);
        Assert.Equal("greenLight", Obj("realLight").GetComponent<Image>().sprite.name);
        Run("hold space", "release space");
        Assert.True(Player.velocity.y > 5);
        Assert.Equal("redLight", Obj("realLight").GetComponent<Image>().sprite.name);
        // While the light is red, holding space for 0.1 s does not jump; 3 s later the light is
        // green again and the ballJump button jumps.
        Run("wait 2", "hold space", "wait 0.1", "release space");
        Assert.Equal(1, Player.position.y);
        Run("wait 3");
        Assert.Equal("greenLight", Obj("realLight").GetComponent<Image>().sprite.name);
        Run("click touch ballJump");
        Assert.True(Player.velocity.y > 5);
    }

    [Fact]
    public void DeathAndRestartReloadTheLevelWhereAllowed()
    {
        Run("load Level 01");
        var player = Obj("Cube");
        // After hitting the obstacle, the reload comes between 1.9 s (95 frames) and 2.1 s (105
        // frames).
        Run("hit Obstacle", "wait 1.9");
        Assert.Same(player, Obj("Cube"));
        Run("wait 0.2");
        Assert.NotSame(player, Obj("Cube"));

        player = Obj("Cube");
        // With 10 more sideways speed for 1 s, the player passes x 5, where Ground stops holding
        // it, so it falls below 0; the level reloads within the next 2 s.
        Run("click touch RightArrow", "wait 1");
        Assert.True(Player.position.y < 0);
        Assert.Same(player, Obj("Cube"));
        Run("wait 2");
        Assert.NotSame(player, Obj("Cube"));

        player = Obj("Cube");
        // r and the Restart button reload at once; escape leads to the menu, where r and escape
        // change nothing.
        Run("press r");
        Assert.NotSame(player, Obj("Cube"));
        player = Obj("Cube");
        Run("click touch Restart");
        Assert.NotSame(player, Obj("Cube"));
        Run("press escape");
        Assert.Equal("menu", Scene);
        Run("press r", "press escape");
        Assert.Equal("menu", Scene);

        // secretLevel ignores both keys.
        Run("load secretLevel");
        player = Obj("Cube");
        Run("press r", "press escape");
        Assert.Same(player, Obj("Cube"));
        Assert.Equal("secretLevel", Scene);
    }

    [Fact]
    public void FinishSavesTheLevelAndItsButtonsLeadOnToTheCredits()
    {
        // Before the End trigger, the next-level button does nothing.
        Run("load Level 01", "click LevelComplete LoadNLEVEL");
        Assert.Equal("Level 01", Scene);
        Run("enter End");
        Assert.True(Shown("completeLevelUI"));
        Assert.Equal(1, Saved("lvl1passed"));
        Run("click LevelComplete LoadNLEVEL");
        Assert.Equal("Level 02", Scene);

        // Level 03's plain next-level button does nothing; CompleteLVL3 goes on to Level 04 and
        // saves after3lvl.
        Run("load Level 03", "enter End", "click LevelComplete LoadNLEVEL");
        Assert.Equal("Level 03", Scene);
        Run("click LevelComplete CompleteLVL3");
        Assert.Equal("Level 04", Scene);
        Assert.Equal(1, Saved("after3lvl"));

        // Level 09 finishes only by hitting the ENDLVL9 object, not through its End trigger.
        Run("load Level 09", "enter End");
        Assert.False(Shown("completeLevelUI"));
        Run("hit ENDLVL9");
        Assert.True(Shown("completeLevelUI"));
        Assert.Equal(1, Saved("lvl9passed"));

        // Level 12 leads to the credits, whose buttons go to the menu or to Level 01.
        Run("load Level 12", "enter End", "click LevelComplete LoadNLEVEL");
        Assert.Equal("credits", Scene);
        Run("click credits quit");
        Assert.Equal("menu", Scene);
        Run("load credits", "click credits start");
        Assert.Equal("Level 01", Scene);
        Run("load credits", "click second seconds");
        Assert.Equal("menu", Scene);
    }

    [Fact]
    public void TriggersMoveTheObstacleGatesElevatorWallAndPlayer()
    {
        // After 2 s the obstacle has moved right past x 3 and its left flag is set.
        Run("load Level 01", "wait 2");
        Assert.True(Script<obstacle>().left);
        Assert.True(BodyOf("Obstacle").position.x > 3);

        // After 1 s the gate, wall and elevator have risen. The player's forward speed is
        // unchanged 3.9 s later and higher 1.1 s after that, while the elevator keeps rising.
        Run("enter gatescript", "enter hint5", "enter elevatorTrigger", "wait 1");
        Assert.True(BodyOf("gate").position.y > 0);
        Assert.True(BodyOf("wall").position.y > 0);
        Assert.True(Shown("hint"));
        var elevator = BodyOf("elevatorObject").position.y;
        Assert.True(elevator > 0);
        var speed = Player.velocity.z;
        Run("wait 3.9");
        Assert.Equal(speed, Player.velocity.z);
        Run("wait 1.1");
        Assert.True(Player.velocity.z > speed);
        Assert.True(BodyOf("elevatorObject").position.y > elevator);

        Run("enter canJumpT4");
        // Compared to 0 decimal places, so the height only has to round to 471.
        Assert.Equal(471, Player.position.y, 0);

        // In Level 07 the same trigger raises the gate and leaves the player on the floor.
        Run("load Level 07", "enter canJumpT4", "wait 0.5");
        Assert.True(BodyOf("gate").position.y > 0);
        Assert.Equal(1, Player.position.y);

        // With right saved as 1, Level 06's canJumpT pushes the pushingDown body below 0 within
        // 0.5 s.
        Save("right", 1);
        Run("load Level 06", "enter canJumpT", "wait 0.5");
        Assert.True(Script<pushingDown>().GetComponent<Rigidbody>().position.y < 0);
    }

    [Fact]
    public void HintsPauseLookAndDialogsChangeTheScene()
    {
        // The player stands still at z 0 for 4.4 s (220 frames) and has moved 0.2 s later.
        Run("load Level 06", "wait 4.4");
        Assert.Equal(0, Player.position.z);
        Run("wait 0.2");
        Assert.True(Player.position.z > 0);

        Run("load Level 02", "enter hint2lvl5");
        Assert.True(Shown("hint"));
        Run("click delete off4");
        // off4 sets the fog to 0.1 and the background's red to 0 and shows light; on restores fog
        // 0.02 and red 233/255.
        Assert.Equal(0.1f, RenderSettings.fogDensity);
        Assert.Equal(0f, Obj("Camera").GetComponent<Camera>().backgroundColor.r);
        Assert.True(Shown("light"));
        Run("click delete on");
        Assert.Equal(0.02f, RenderSettings.fogDensity);
        Assert.Equal(233 / 255f, Obj("Camera").GetComponent<Camera>().backgroundColor.r, 3);

        // The test shows startUI itself, since Click refuses scripts on hidden objects.
        Obj("startUI").SetActive(true);
        Run("click start anim", "click firstS first", "click somethingS first", "click delete deletee");
        Assert.False(Shown("startUI"));
        // Destroy removes objects at the end of the frame, so by this check these scripts are
        // gone.
        Assert.Null(Script<firstS>());
        Assert.Null(Script<somethingS>());
        Assert.Null(Script<delete>());

        // changeShape gives back the cube mesh and the box collider; ball jumps stay off until the
        // introducing panel is closed.
        Run("load Level 10", "click delete changeShape");
        Assert.Equal("cube", Obj("Cube").GetComponent<MeshFilter>().mesh.name);
        Assert.True(Obj("Cube").GetComponent<BoxCollider>().enabled);
        Assert.False(PlayerMovement.canBJump);
        Run("click introducingBallScript off");
        Assert.True(PlayerMovement.canBJump);
        Assert.False(Shown("introducing"));
    }

    [Fact]
    public void SecretsSaveTheirUnlocks()
    {
        // secretcube shows secret until load is clicked; the next entry saves secret and leaves it
        // hidden.
        Run("load Level 02", "enter secretcube");
        Assert.True(Shown("secret"));
        Run("click secret load", "enter secretcube");
        Assert.Equal(1, Saved("secret"));
        Assert.False(Shown("secret"));

        // secretON shows a screen until restart loads Level 06; after that, entering it again
        // loads Level 06 directly.
        Run("enter secretON");
        Assert.True(Shown("secretCubeScreen"));
        Run("click secretON restart");
        Assert.Equal("Level 06", Scene);
        Run("load Level 02", "enter secretON");
        Assert.Equal("Level 06", Scene);

        // The first secrettrigger entry shows a screen and saves glitch; the second loads Level
        // 05.
        Run("enter secrettrigger");
        Assert.True(Shown("secretcubescreen"));
        Assert.Equal(1, Saved("glitch"));
        Run("enter secrettrigger");
        Assert.Equal("Level 05", Scene);

        Run("click somethingS second");
        Assert.Equal("menu", Scene);
        Assert.Equal(1, Saved("mmm"));

        // canJumpT3 shows info and turns canDead off; once set and reset have saved bedrock, the
        // same trigger reloads the level.
        Run("load Level 10", "enter canJumpT3");
        Assert.True(Shown("info"));
        Assert.False(PlayerMovement.canDead);
        Run("click delete set", "click delete reset");
        Assert.Equal(1, Saved("bedrock"));
        var player = Obj("Cube");
        Run("enter canJumpT3");
        Assert.NotSame(player, Obj("Cube"));

        Run("load Level 11", "enter canJumpT");
        Assert.True(Shown("hint"));
        Assert.Equal(1, Saved("ice"));

        Run("click afterunlock2 unlock");
        Assert.Equal("Level 05", Scene);
    }
}

public class RuleTests : GameTest
{
    [Fact]
    public void SceneLoadTakesEffectAtTheEndOfTheFrame()
    {
        Save("after3lvl", 1);
        Save("after4lvl", 1);
        // SceneManager keeps a single pending name, so when several loads happen in one frame only
        // the last is built; with both flags saved, the next-level button must still land on Level
        // 04.
        Run("load Level 03", "enter End", "click LevelComplete LoadNextLevel");
        Assert.Equal("Level 04", Scene);
    }

    [Fact]
    public void FinishedLevelCannotBeLost()
    {
        // Once Level 09 is finished, neither hitting the obstacle nor falling off reloads it.
        Run("load Level 09", "hit ENDLVL9");
        var player = Obj("Cube");
        Run("hit Obstacle", "click touch RightArrow", "wait 3");
        Assert.True(Player.position.y < 0);
        Assert.Same(player, Obj("Cube"));
    }

    [Fact]
    public void LockIsKeptForValuesOtherThanZeroOrOne()
    {
        Run("click menuscript levelSelect");
        Assert.True(Shown("lockerlvl2"));
        // A saved value of 2 does not unlock level 2.
        Save("lvl1passed", 2);
        Run("wait 0.02");
        Assert.True(Shown("lockerlvl2"));
        Save("lvl1passed", 1);
        Run("wait 0.02");
        // Once 1 has unlocked the level, 2 does not lock it again.
        Save("lvl1passed", 2);
        Run("wait 0.02");
        Assert.False(Shown("lockerlvl2"));
    }
}
