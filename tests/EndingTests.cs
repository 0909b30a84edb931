/*
 * Covers the Finish and DalamIstana scenes using a fixed look copied into Reg.idStuff. Chosen
 * starts a scene directly through Host.Start, skipping Game.Start's save reset, and sets
 * Reg.sceneDressUp only after the start. The Finish test times the walk, the carriage ride and the
 * drive to the palace. The palace tests check the restored look, the looping finger hint, the
 * photo and the trip home.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class EndingTests
{
    /// <summary>
    /// Slot order is lens, blush, dress, head, bag, hand, neck, the same layout DressUp writes.
    /// </summary>
    static readonly string[] Look = { "SoftLens/Blue_4", "blush/blush_2", "Dress/Top_3", "Headacc/HeadAcc_2", "bag/bag_7", "Handacc/Handacc_4", "Neckacc/neck_10" };

    static void Chosen(string scene, bool dressedUp = true)
    {
        Look.CopyTo(Reg.idStuff, 0);
        // Clears any line listener an earlier test left on Runtime.output.
        Runtime.output = null;
        Host.Start(scene);
        Reg.sceneDressUp = dressedUp;
    }

    [Fact]
    public void PrincessWalksBoardsTheCarriageWhichDrivesToThePalace()
    {
        Chosen("Finish");
        var ending = Game.Manager<BaseEnding>();
        Host.Wait(8.05f);
        Assert.Equal("Top_3", Game.Sprite(ending.model.Dress_atas).name);
        Assert.Equal(0.3f, ending.princess.transform.localScale.x, 3);
        Assert.True(Game.Logged("anim princess: princess jalan"));
        Assert.True(ending.keretaKencana.activeSelf);
        Assert.True(Game.Logged("anim keretaKencana: OrderHorse"));
        Host.Wait(0.5f);
        Assert.Equal(5f, Camera.main.orthographicSize, 3);

        Host.Wait(6.5f);
        Assert.True(Game.Logged("sfx walkHorse (loop)"));
        Assert.True(Game.Logged("anim keretaKencana: orang pala muncul"));
        float x = 0;
        // Each log line passes through this listener. When walkHorse stops, it records the
        // carriage's x, which is expected to be 21.
        Runtime.output = line => x = line == "sfx stop walkHorse" ? ending.keretaKencana.transform.localPosition.x : x;
        // Stepping one frame at a time pins the palace load time to within a frame, and it is
        // expected to fall between 21.9 and 22.4 s.
        while (!Game.Logged("scene DalamIstana"))
            Host.Wait(Time.deltaTime);
        Assert.Equal(21f, x, 3);
        Assert.InRange(Time.time, 21.9f, 22.4f);
    }

    [Fact]
    public void PassengerWearsTheChosenLook()
    {
        Chosen("Finish");
        Host.Wait(9);
        var passenger = Game.Get("penumpang").GetComponent<BasePenumpang>();

        Assert.Equal(new[] { "Top_3", "Botton_3", "HandR_3", "HandL_3", "HeadAcc_2", "bag_7", "Handacc_4", "Handacc_4R", "neck_10", "Blue_4", "blush_2" },
            new[] { passenger.Dress_atas, passenger.Dress_bwh, passenger.Dress_lengan_Knn, passenger.Dress_lengan_Kri, passenger.AccHead,
                passenger.bag, passenger.handaccL, passenger.handaccR, passenger.neckacc, passenger.Softlens, passenger.blush }.Select(s => Game.Sprite(s).name));
    }

    [Fact]
    public void PalaceRestoresTheLookAndLoopsTheFingerHint()
    {
        Chosen("DalamIstana");
        Host.Wait(0.1f);
        var palace = Game.Manager<BaseDalamIstana>();
        Assert.Equal("neck_10", Game.Sprite(palace.charaModels.neckacc).name);
        Assert.Equal("Handacc_4R", Game.Sprite(palace.charaModels.handaccR).name);

        // arrivals counts only the frames where the finger reaches (0, 0) after being elsewhere,
        // so a finger resting at the origin counts once. Two arrivals in 75 frames show that the
        // hint loops.
        int arrivals = 0;
        bool there = false;
        for (int i = 0; i < 75; i++)
        {
            Host.Wait(Time.deltaTime);
            if (!there && palace.tutorJari.transform.localPosition.ToString() == new Vector3(0, 0).ToString())
                arrivals++;
            there = palace.tutorJari.transform.localPosition.x == 0;
        }
        Assert.Equal(2, arrivals);
    }

    [Fact]
    public void AfterTheShortCutThePalaceShowsOnlyLensAndBlush()
    {
        Look.CopyTo(Reg.idStuff, 0);
        Game.Start("Home", "click ShortCut", "wait 0.1");
        var model = Game.Manager<BaseDalamIstana>().charaModels;

        Assert.Equal("Blue_4", Game.Sprite(model.Softlens).name);
        Assert.Equal("blush_2", Game.Sprite(model.blush).name);
        Assert.Null(Game.Sprite(model.Dress_atas));
    }

    [Fact]
    public void PhotoHidesTheButtonsSavesTheShotAndBringsThemBack()
    {
        // A fresh temp folder for each run means the file check can only see this run's shot, and
        // the folder is deleted at the end.
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "dressup-tests-" + System.Guid.NewGuid());
        Chosen("DalamIstana");
        Game.Play("click btn_SS", "wait 0.25");
        // ParentOption slides to x 110 to hide the buttons for the shot, then back to -110
        // afterwards.
        Assert.Equal(110f, GameObject.Find("ParentOption").transform.localPosition.x, 2);

        var shot = Path.Combine(Application.persistentDataPath, "PrincessJamanow", "princess.jpg");
        Assert.True(File.Exists(shot));
        Assert.True(Game.Logged("\nScreenshot has been taken and is now saving..."));
        Assert.True(Game.Logged("\nScreenshot finished saving to " + shot));
        Game.Play("wait 0.6");
        Assert.Equal(-110f, GameObject.Find("ParentOption").transform.localPosition.x, 2);
        Directory.Delete(Application.persistentDataPath, true);
    }

    [Fact]
    public void FinishGoesHomeWhichClearsProgressAndKeepsTheLook()
    {
        Chosen("DalamIstana");
        Game.Play("click Finish", "wait 0.1");

        Assert.True(Game.Logged("scene Home"));
        Assert.False(Reg.sceneDressUp);
        // Going home clears sceneDressUp, but all seven look slots stay unchanged.
        Assert.Equal(Look, Reg.idStuff);
    }
}
