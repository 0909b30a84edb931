/*
 * Holds two test classes that lay out single parts by hand with Part.Layout and drive them with
 * waits, pointer input and sent messages. EffectPartsTests covers the CFX demo movers, the
 * inspector help unlock and the click effect that follows the pointer. PointerPartsTests covers
 * grabbing with an offset, trigger drop areas, a selectable button group, and the Tangan finger
 * that spawns shampoo bubbles on the head.
 */
using System.Linq;
using Lean.Touch;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectPartsTests
{
    [Fact]
    public void CfxTranslatesMoveAtSpeedAlongTheirAxisOrRandomDirectionWithGravity()
    {
        CFX_Demo_Translate straight = null;
        CFX_Demo_RandomDirectionTranslate random = null, falling = null;
        Part.Layout(() =>
        {
            straight = Part.Obj("straight", 0, 0).AddComponent<CFX_Demo_Translate>();
            straight.rotation = Vector3.zero;
            // Moving along +x at speed 2 for 1 s, the straight mover should end at (2, 0).
            straight.axis = new Vector3(1, 0);
            straight.speed = 2;
            random = Part.Obj("random", 0, 0).AddComponent<CFX_Demo_RandomDirectionTranslate>();
            // With an all-ones axis, the random direction should have no negative component, and
            // at speed 2 for 1 s it should travel a distance of 2.
            random.axis = Vector3.one;
            random.speed = 2;
            falling = Part.Obj("falling", 0, 0).AddComponent<CFX_Demo_RandomDirectionTranslate>();
            falling.axis = Vector3.zero;
            falling.baseDir = new Vector3(1, 0);
            falling.speed = 2;
            // falling starts along (1, 0) at speed 2 with gravity on, and is expected at (2,
            // -9.81) after 1 s.
            falling.gravity = true;
        });
        Host.Wait(1);

        Assert.Equal(new Vector3(2, 0).ToString(), straight.transform.position.ToString());
        var p = random.transform.position;
        Assert.Equal(2f, p.magnitude, 3);
        Assert.True(p.x >= 0 && p.y >= 0 && p.z >= 0);
        Assert.Equal(new Vector3(2, -9.81f).ToString(), falling.transform.position.ToString());
    }

    [Fact]
    public void CfxInspectorHelpUnlockClearsLocked()
    {
        CFX_InspectorHelp help = null;
        Part.Layout(() => (help = Part.Obj("help", 0, 0).AddComponent<CFX_InspectorHelp>()).Locked = true);
        // Unlock is reached by a sent message rather than a direct call.
        Runtime.Send(help.gameObject, "Unlock");
        Assert.False(help.Locked);
    }

    [Fact]
    public void ClickEffectFollowsThePointerAndPlaysWhileTheButtonIsDown()
    {
        Part.Layout(() => Part.Obj("clickEffect", 0, 0, typeof(ParticleSystem)).AddComponent<ClickEffect>());
        var particles = Game.Get("clickEffect").GetComponent<ParticleSystem>();
        // (1000, 500) is a screen point, and the effect is expected at its world point under the
        // main camera. It plays only while the button is down.
        Input.mousePosition = new Vector3(1000, 500);
        Host.Wait(0.1f);
        Assert.False(particles.isPlaying);
        Assert.Equal(Camera.main.ScreenToWorldPoint(Input.mousePosition).ToString(), particles.transform.position.ToString());

        Input.Press(true);
        Host.Wait(0.1f);
        Assert.True(particles.isPlaying);
        Input.Press(false);
        // The particles stop one frame after release.
        Host.Wait(Time.deltaTime);
        Assert.False(particles.isPlaying);
    }
}

public class PointerPartsTests
{
    [Fact]
    public void DragGameObjectKeepsTheGrabOffsetShowsTheGlowAndHidesTheHint()
    {
        DragGameObject drag = null;
        Part.Layout(() =>
        {
            // Worked offset: the pointer goes down at (1.5, 0.5), half a unit right of and below
            // the object at (1, 1). Dragging the pointer to (3.5, -1.5) keeps that offset, giving
            // (3, -1).
            drag = Part.Obj("chara", 1, 1).AddComponent<DragGameObject>();
            drag.coliderfoot = Part.Obj("foot", 1, 0).AddComponent<testColider>();
            drag.glowNext = Part.Obj("glowNext", 5, 0);
            drag.glowNext.SetActive(false);
            drag.handtutor = Part.Obj("handtutor", 3, 0);
        });
        var camera = Camera.main;
        Input.mousePosition = camera.WorldToScreenPoint(new Vector3(1.5f, 0.5f));
        Runtime.Send(drag.gameObject, "OnMouseDown");
        Input.mousePosition = camera.WorldToScreenPoint(new Vector3(3.5f, -1.5f));
        Runtime.Send(drag.gameObject, "OnMouseDrag");

        Assert.Equal(new Vector3(3, -1).ToString(), drag.transform.position.ToString());
        Assert.True(drag.glowNext.activeSelf);
        Assert.False(drag.handtutor.activeSelf);
    }

    [Fact]
    public void DropAreaHoldsWhatEntersAndLetsGoOfWhatLeaves()
    {
        DropArea area = null;
        GameObject item = null;
        string seen = "";
        Part.Layout(() =>
        {
            // Unity's 2D trigger events need a Rigidbody2D on one side, so the area carries one
            // and the item has only a collider.
            area = Part.Obj("dropArea", 0, 0, typeof(Rigidbody2D), typeof(BoxCollider2D)).AddComponent<DropArea>();
            area.GetComponent<BoxCollider2D>().isTrigger = true;
            area.OnEnter = go => seen += "enter " + go.name;
            area.OnLeave = go => seen += " leave " + go.name;
            // The item starts at x 5, outside the area, so the move to 0.5 is its first entry.
            item = Part.Obj("item", 5, 0, typeof(BoxCollider2D));
        });
        Host.Wait(0.1f);
        item.transform.position = new Vector3(0.5f, 0);
        Host.Wait(0.1f);
        Assert.Equal(item, area.CurrentGameObject);

        item.transform.position = new Vector3(5, 0);
        Host.Wait(0.1f);
        Assert.Null(area.CurrentGameObject);
        Assert.Equal("enter item leave item", seen);
    }

    [Fact]
    public void SelectableGroupShowsOnlyTheLastTappedAsSelected()
    {
        var selected = new Sprite { name = "selected" };
        var normal = new Sprite { name = "default" };
        Part.Layout(() =>
        {
            var group = Part.Obj("group", 0, 0).AddComponent<SelectableGroup>();
            group.selectedSprite = selected;
            group.defaultSprite = normal;
            foreach (var name in new[] { "red", "blue" })
            {
                // Each button's x is its name length, 3 for red and 4 for blue, so the two buttons
                // do not overlap for the click lines.
                var button = Part.Obj(name, name.Length, 0, typeof(RectTransform), typeof(Image)).AddComponent<GameButton>();
                button.onClick.AddListener(() => group.SetSelected(button));
            }
        });
        Game.Play("click red", "click blue");

        Assert.Equal(normal, Game.Get("red").GetComponent<Image>().sprite);
        Assert.Equal(selected, Game.Get("blue").GetComponent<Image>().sprite);
    }

    [Fact]
    public void TanganLoopsItsHintAndHeldOnTheHeadAddsBubblesUpToThirtyOne()
    {
        Tangan finger = null;
        Part.Layout(() =>
        {
            Part.Obj("Head", 0, 2, typeof(BoxCollider2D)).tag = "Head";
            var bubble = Part.Obj("bubble", 0, 0, typeof(BoxCollider2D));
            bubble.tag = "bubble";
            finger = Part.Obj("Tangan", 0, 2, typeof(BoxCollider2D), typeof(LeanSelectable)).AddComponent<Tangan>();
            finger.bubbleShampoo = Runtime.Prefab(bubble);
            // Selecting the finger calls DraggedCursor, and the finger starts on the head at (0,
            // 2).
            finger.GetComponent<LeanSelectable>().OnSelect.AddListener(finger.DraggedCursor);
        });
        finger.GetComponent<LeanSelectable>().Select();
        Host.Wait(2.1f);
        // Three bubble-tagged objects exist after 2.1 s, and after 20 more seconds the count stops
        // at 31.
        Assert.Equal(3, GameObject.FindGameObjectsWithTag("bubble").Length);
        Host.Wait(20);
        Assert.Equal(31, GameObject.FindGameObjectsWithTag("bubble").Length);

        // JariScale moves the finger to (5.3, -0.3). Its scale is expected to dip to 0.6 and,
        // after the first 50 samples, reach 0.8.
        finger.JariScale();
        var sizes = Part.Sample(2.6f, () => finger.transform.localScale.x);
        Assert.Equal(new Vector3(5.3f, -0.3f).ToString(), finger.transform.localPosition.ToString());
        Assert.Equal(0.6f, sizes.Min(), 3);
        Assert.Equal(0.8f, sizes.Skip(50).Max(), 3);
    }
}
