/*
 * Feeds the princess in the Eating scene. The food list slides in, and a pick puts the food on the
 * table. Dragging the food to Mulut plays the mouth animations and sets Reg.hasEating, while a
 * drop anywhere else sends it back. The drink page works the same way with a cup whose fill shows
 * the chosen drink. Ids reads each list button's GameButton id so the list contents can be
 * compared in order.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EatingTests
{
    static string[] Ids(ItemList list) => list.children.Select(c => c.GetComponent<GameButton>().id).ToArray();

    [Fact]
    public void ListSlidesInWithFourFoodsAndAPickPutsTheFoodOnTheTable()
    {
        Game.Start("Eating", "wait 3");
        var scene = Game.Manager<BaseEating>();
        // After 3 s the slide-in is expected to be done, with the scroll view at x 150 and the
        // list at y 50.
        Assert.Equal(150f, scene.ScrollView.transform.localPosition.x, 2);
        Assert.Equal(50f, scene.itemList.transform.localPosition.y, 2);
        Assert.Equal(new[] { "item:Food/1", "item:Food/2", "item:Food/3", "item:Food/4" }, Ids(scene.itemList));
        Assert.Equal("4", scene.itemList.children[3].transform.GetChild(0).GetComponent<Image>().sprite.name);

        Game.Play("click item:Food/2");
        var food = Game.Get("makanan");
        Assert.Equal("2", Game.Sprite(food).name);
        Assert.Equal(new Vector3(-1.4f, -2.7f).ToString(), food.transform.localPosition.ToString());
        Assert.False(scene.foods.clickTutor.activeSelf);
    }

    [Fact]
    public void FoodFedToTheMouthIsEatenAfterRelease()
    {
        Game.Start("Eating", "click item:Food/2", "wait 0.1", "drag makanan Mulut");
        // The mouth opens while the food is still held, and the eating sound and animation only
        // follow the release.
        Assert.True(Game.Logged("anim princess: princess mangap"));
        Game.Play("wait 0.5");

        Assert.Equal(1, Game.Count("sfx eat"));
        Assert.NotNull(Game.Get("EatingFX(Clone)"));
        Assert.True(Game.Logged("anim princess: princess makan"));
        Assert.True(Reg.hasEating);
    }

    [Fact]
    public void FoodDroppedAwayFromTheMouthFliesBack()
    {
        Game.Start("Eating", "click item:Food/2", "wait 0.1", "drag makanan glowNextCategory", "wait 1");

        Assert.Equal(new Vector3(-1.4f, -2.7f).ToString(), Game.Get("makanan").transform.position.ToString());
        Assert.False(Reg.hasEating);
    }

    [Fact]
    public void DrinkCategoryFillsTheCupWhichIsDrunkAndComesBackThenNextGoesToTheBath()
    {
        Game.Start("Eating", "click item:Food/2", "wait 0.1", "drag makanan Mulut", "wait 0.5");
        var scene = Game.Manager<BaseEating>();
        // The first page has no back button.
        Assert.False(scene.backcategory.activeSelf);

        Game.Play("click NextCatergory", "wait 2");
        Assert.Equal(new[] { "item:Drink/1", "item:Drink/2", "item:Drink/3", "item:Drink/4" }, Ids(scene.itemList));
        Assert.True(scene.backcategory.activeSelf);
        Assert.False(scene.nextcategory.activeSelf);
        Assert.False(scene.btnNext.activeSelf);

        Game.Play("click item:Drink/3", "wait 0.1");
        Assert.Equal("3", Game.Sprite(Game.Get("isi")).name);
        Game.Play("drag gelas Mulut", "wait 0.2");
        Assert.True(Game.Logged("anim princess: strowberry"));
        Assert.True(Reg.hasDrink);
        // While the princess drinks, the cup object is gone. After 4 s it is back at (2.5, -2.7)
        // and the next button shows.
        Assert.Null(Game.Get("gelas"));
        Game.Play("wait 4");
        Assert.Equal(new Vector3(2.5f, -2.7f).ToString(), Game.Get("gelas").transform.position.ToString());

        Assert.True(scene.btnNext.activeSelf);
        Game.Play("click Finish");
        Assert.True(Game.Logged("scene BathRoom"));
    }
}
