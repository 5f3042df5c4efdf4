/*
 * Tests call the menu and camera scripts' message methods, directly or through SendMessage, and
 * check the results through the engine statics, material colours and transforms. Because those
 * statics persist between tests, each test sets the statics its checks read before relying on
 * them. The menu test resets them before every click, the SmoothFollow tests set Time.deltaTime
 * themselves, and the ScrollUV test sets Time.time.
 */
using UnityEngine;
using Xunit;

// The engine's statics (Time, Application, QualitySettings) are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    [Fact]
    public void MenuClickDoesOnlyTheFirstTrueFlagsAction()
    {
        var menu = new GameObject().AddComponent<MENU2>();
        menu.camera1 = new GameObject().AddComponent<Camera>();
        menu.camera2 = new GameObject().AddComponent<Camera>();
        // Minus one matches neither QualityLevel value, so any write to the quality level shows up
        // in the compared tuple.
        var unset = (QualityLevel)(-1);
        (bool quit, int level, QualityLevel quality, bool camera1, bool camera2) Click()
        {
            (Application.quitRequested, Application.loadedLevel, QualitySettings.currentLevel) = (false, 0, unset);
            (menu.camera1.enabled, menu.camera2.enabled) = (true, false);
            // The statics and both cameras are reset just before this call, so each returned tuple
            // reflects this click alone.
            menu.OnMouseUp();
            return (Application.quitRequested, Application.loadedLevel, QualitySettings.currentLevel, menu.camera1.enabled, menu.camera2.enabled);
        }

        // With no flag ticked, a click must leave every value at its reset state.
        var nothing = (quit: false, level: 0, quality: unset, camera1: true, camera2: false);
        Assert.Equal(nothing, Click());
        // Each flag ticked comes before those ticked earlier in the order written, so it alone acts.
        menu.isMainMenuButton = true;
        Assert.Equal(nothing with { level = 1 }, Click());
        menu.isOptionsButton = true;
        Assert.Equal(nothing with { camera1 = false, camera2 = true }, Click());
        menu.isNewGameButton = true;
        // MENU2's new game loads level 2, while the next test expects 3 from MENU3 and 4 from
        // MENU4.
        Assert.Equal(nothing with { level = 2 }, Click());
        menu.isQualityButtonFantastic = true;
        Assert.Equal(nothing with { quality = QualityLevel.Fantastic }, Click());
        menu.isQualityButtonFastest = true;
        Assert.Equal(nothing with { quality = QualityLevel.Fastest }, Click());
        menu.isQuitButton = true;
        Assert.Equal(nothing with { quit = true }, Click());
    }

    [Fact]
    public void NewGameLoadsEachMenusOwnBuildIndex()
    {
        var menu3 = new GameObject().AddComponent<MENU3>();
        var menu4 = new GameObject().AddComponent<MENU4>();
        // Both flags are set in one chained assignment; the second click overwrites loadedLevel,
        // so each value is checked right after its own click.
        menu3.isNewGameButton = menu4.isNewGameButton = true;
        menu3.OnMouseUp();
        Assert.Equal(3, Application.loadedLevel);
        menu4.OnMouseUp();
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void HoverHighlightsEachMenuButtonAndExitRestoresWhite()
    {
        void Hover<T>() where T : MonoBehaviour, new()
        {
            var button = new GameObject();
            // The Renderer is added before the script and its material kept, so the colour can be
            // read after each message.
            var material = button.AddComponent<Renderer>().material;
            button.AddComponent<T>();
            button.SendMessage("OnMouseEnter");
            Assert.Equal(Color.red, material.color);
            button.SendMessage("OnMouseExit");
            Assert.Equal(Color.white, material.color);
        }

        Hover<MENU2>();
        Hover<MENU3>();
        Hover<MENU4>();
    }

    [Fact]
    public void ScrollUVOffsetGrowsWithTime()
    {
        var quad = new GameObject();
        var material = quad.AddComponent<Renderer>().material;
        // At 4 seconds the expected offset is 2 on each axis.
        Time.time = 4;
        quad.AddComponent<ScrollUV>().Update();
        Assert.Equal(new Vector2(2, 2), material.mainTextureOffset);
    }

    [Fact]
    public void SmoothFollowSitsBehindTheTargetAlongTheDampedHeadingAndFacesIt()
    {
        var follow = new GameObject().AddComponent<SmoothFollow>();
        var camera = follow.transform;
        camera.position = new Vector3(0, 0, -10);
        Time.deltaTime = 0.02f;
        follow.LateUpdate();
        // With no target assigned, LateUpdate leaves the camera where it was.
        Assert.Equal(new Vector3(0, 0, -10), camera.position);

        follow.target = new GameObject().transform;
        follow.target.eulerAngles = new Vector3(0, 90, 0);
        // The target sits at the origin.
        follow.LateUpdate();
        // 6% of the 90 degrees turned gives 5.4; 4% of the 5 units climbed gives 0.2.
        Assert.Equal(-0.9411f, camera.position.x, 0.001f);
        Assert.Equal(0.2f, camera.position.y, 0.001f);
        Assert.Equal(-9.9556f, camera.position.z, 0.001f);
        Assert.Equal(5.4f, camera.eulerAngles.y, 0.001f);
        // Facing the origin from 0.2 units up and 10 units out along the ground, Transform.LookAt
        // pitches down by atan(0.2 / 10) ≈ 1.1458 degrees.
        Assert.Equal(1.1458f, camera.eulerAngles.x, 0.001f);
    }

    [Fact]
    public void SmoothFollowTurnsTheShorterWayAndClimbsNoFurtherThanTheWantedHeight()
    {
        var follow = new GameObject().AddComponent<SmoothFollow>();
        follow.target = new GameObject().transform;
        follow.target.eulerAngles = new Vector3(0, 350, 0);
        follow.transform.eulerAngles = new Vector3(0, 10, 0);
        follow.heightDamping = 20;
        Time.deltaTime = 0.1f;
        // In Mathf.LerpAngle terms, 350 − 10 = 340 wraps to −20, and 10 + 0.3 × −20 = 4. A
        // heightDamping of 20 at 0.1 s gives a factor of 2, which Mathf.Lerp clamps to 1.
        follow.LateUpdate();
        // 30% of the 20 degrees from 10 back through 0 to 350, and all of the climb, not twice it.
        Assert.Equal(4, follow.transform.eulerAngles.y, 0.001f);
        Assert.Equal(5, follow.transform.position.y, 0.001f);
    }
}
