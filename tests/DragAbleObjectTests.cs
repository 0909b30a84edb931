/*
 * Builds a head, a hidden towel-on-head sprite and a draggable towel by hand with Part.Layout,
 * then drops the towel on the head. LeanSelectable's select and deselect events are wired to
 * DragAbleObject.Drag and Unclicked. The drop is expected to swap the loose towel for the towel
 * shown on the head.
 */
using Lean.Touch;
using UnityEngine;
using Xunit;

public class DragAbleObjectTests
{
    [Fact]
    public void TowelDroppedOnTheHeadShowsTheTowelOnTheHead()
    {
        GameObject towel = null, onHead = null;
        Part.Layout(() =>
        {
            Part.Obj("Head", 0, 2, typeof(SpriteRenderer), typeof(BoxCollider2D)).tag = "Head";
            onHead = Part.Obj("handukInhead", 0, 2, typeof(SpriteRenderer));
            onHead.SetActive(false);
            towel = Part.Obj("handuk", -5, -3, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(LeanSelectable), typeof(LeanTranslateSmooth));
            var drag = towel.AddComponent<DragAbleObject>();
            drag.tempGO = onHead;
            // Selecting and releasing are the only hooks into DragAbleObject here, so everything
            // the towel does comes from Drag and Unclicked.
            towel.GetComponent<LeanSelectable>().OnSelect.AddListener(() => drag.Drag("handuk"));
            towel.GetComponent<LeanSelectable>().OnDeselect.AddListener(drag.Unclicked);
        });

        Game.Play("drag handuk Head", "wait 0.2");

        Assert.True(onHead.activeSelf);
        Assert.False(towel.activeSelf);
    }
}
