/*
 * Checks four helpers: a share action, a click mask that passes raycasts only where the sprite is
 * opaque, a checker that adds an event system only to scenes lacking one, and a follow camera.
 * Each test first calls Game.Start to reset the static state and load the menu. It then drives the
 * game with Game.Run commands and reads components back through Game.Find.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using Xunit;

public class HelperTests
{
    [Fact]
    public void ShareStartsAnActionSendActivityWithTheSubjectAndStoreLink()
    {
        Game.Start();
        var printed = Game.Run("Share.shareText");
        // The whole intent is matched as one string, so the action, the type and both extras must
        // appear in this order in the printed log.
        Assert.Contains("activity started: android.content.Intent setAction(android.content.Intent.ACTION_SEND) setType(text/plain) " +
            "putExtra(android.content.Intent.EXTRA_SUBJECT, Car 3D Stunts: Sky High Impossible Tracks Game) " +
            "putExtra(android.content.Intent.EXTRA_TEXT, https://play.google.com/store/apps/details?id=com.pelderix.car.stunts.tracks.game)", printed);
    }

    [Fact]
    public void ClickMaskLetsClicksThroughOnlyWhereTheSpriteIsOpaque()
    {
        Game.Start();
        // With the default sprite every location counts as a hit, so the click passes before any
        // sprite is set.
        Assert.Equal("True\n", Game.Run("AlphaButtonClickMask.IsRaycastLocationValid 0,0"));

        // Left half transparent, right half opaque.
        var texture = new Texture2D(64, 64);
        var pixels = texture.GetPixels32();
        // Each row is 64 pixels wide, so i % 64 is the column: columns 0 to 31 get alpha 0 and
        // columns 32 to 63 get alpha 255.
        for (int i = 0; i < pixels.Length; i++) pixels[i].a = (byte)(i % 64 < 32 ? 0 : 255);
        texture.SetPixels32(pixels);
        Game.Find<AlphaButtonClickMask>().GetComponent<Image>().sprite = Sprite.Create(texture, new Rect(0, 0, 64, 64), new Vector2(0.5f, 0.5f));
        // With the pivot at the centre, -16,0 and 16,0 fall sixteen units to either side of it, in
        // the transparent left half and the opaque right half.
        Assert.Equal("False\n", Game.Run("AlphaButtonClickMask.IsRaycastLocationValid -16,0"));
        Assert.Equal("True\n", Game.Run("AlphaButtonClickMask.IsRaycastLocationValid 16,0"));

        // Apply with makeNoLongerReadable set to true drops the readable copy, so Start must
        // report both the unreadable-texture error and its own message.
        texture.Apply(false, true);
        var printed = Game.Run("AlphaButtonClickMask.Start");
        Assert.Contains("Error: Texture '' is not readable", printed);
        Assert.Contains("Error: This script need an Image with a readbale Texture2D to work.", printed);
    }

    [Fact]
    public void EventSystemCheckerAddsAnEventSystemOnlyToASceneWithout()
    {
        Game.Start();
        // The menu scene comes up with an event system whose input module is forced active.
        Assert.NotNull(Game.Find<EventSystem>());
        Assert.True(Game.Find<StandaloneInputModule>().forceModuleActive);

        // BuildScene is swapped so the scene gets its own EventSystem before Scenes.Build fills
        // it. The checker then adds nothing, so no StandaloneInputModule appears.
        Engine.BuildScene = index =>
        {
            new GameObject("EventSystem").AddComponent<EventSystem>();
            Scenes.Build(index);
        };
        Engine.LoadScene(0);
        Assert.Null(Game.Find<StandaloneInputModule>());
    }

    [Fact]
    public void SmoothFollowSettlesBehindAndAboveItsTargetAndIdlesWithout()
    {
        Game.Start();
        Game.Level(2);
        Game.Run("wait 5");
        var camera = Game.Find<SmoothFollow>().transform;
        // Positions and yaw are compared to two decimal places after five seconds of settling.
        Assert.Equal(400 - 8.660f, camera.position.x, 2);
        Assert.Equal(5, camera.position.y, 2);
        Assert.Equal(5, camera.position.z, 2);
        Assert.Equal(120, camera.eulerAngles.y, 2);

        // target is private, so it is cleared by reflection. The player is then moved, and a
        // waited second must raise no error and leave the camera where it was.
        typeof(SmoothFollow).GetField("target", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Game.Find<SmoothFollow>(), null);
        Game.Find<Level_Loading>().player.transform.position = new Vector3(0, 50, 0);
        var before = camera.position;
        Assert.DoesNotContain("Error", Game.Run("wait 1"));
        Assert.Equal(before, camera.position);
    }
}
